<?xml version="1.0" encoding="utf-8"?>
<!-- The sd20090803 declaration keeps its personal data in the same elements as sd20051002;
     the included stylesheet is the embedded resource of that name. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:include href="Brirelio.Elm.Viewgen.Shared.Xsl.sd20051002.anonymize.makeAnonymous.xsl"/>
</xsl:stylesheet>
