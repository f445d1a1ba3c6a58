<?xml version="1.0" encoding="utf-8"?>
<!-- Replaces the personal data of each Person of a salary declaration (names, address, date of
     birth, social insurance numbers) and copies everything else unchanged. It matches the
     elements by local name, so the sd20090803 stylesheet includes it. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:template match="@*|node()">
    <xsl:copy>
      <xsl:apply-templates select="@*|node()"/>
    </xsl:copy>
  </xsl:template>

  <xsl:template match="*[local-name()='Particulars']/*[local-name()='Lastname']">
    <xsl:copy>Person <xsl:value-of select="count(preceding::*[local-name()='Person']) + 1"/></xsl:copy>
  </xsl:template>

  <xsl:template match="*[local-name()='Particulars']/*[local-name()='Firstname']">
    <xsl:copy>Anonym</xsl:copy>
  </xsl:template>

  <xsl:template match="*[local-name()='Particulars']/*[local-name()='Address']/*[local-name()='Street' or local-name()='ComplementaryLine' or local-name()='Postbox']">
    <xsl:copy>-</xsl:copy>
  </xsl:template>

  <!-- Only the year of birth stays. -->
  <xsl:template match="*[local-name()='Particulars']/*[local-name()='DateOfBirth']">
    <xsl:copy><xsl:value-of select="concat(substring(., 1, 4), '-01-01')"/></xsl:copy>
  </xsl:template>

  <!-- Social insurance numbers keep their format, with every digit 0. -->
  <xsl:template match="*[local-name()='SocialInsuranceIdentification']//text()">
    <xsl:value-of select="translate(., '123456789', '000000000')"/>
  </xsl:template>
</xsl:stylesheet>
