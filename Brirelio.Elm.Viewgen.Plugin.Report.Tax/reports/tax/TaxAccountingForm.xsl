<?xml version="1.0" encoding="utf-8"?>
<!-- The wage certificate (or pension statement) as XSL-FO: one page for each TaxSalary and
     TaxAnnuity of the persons fromPerson..toPerson (1-based, in document order), with an optional
     summary page. Elements are matched by local name, so it serves both standards and a
     declaration wrapped in a SOAP envelope. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:fo="http://www.w3.org/1999/XSL/Format">
  <xsl:output method="xml" encoding="utf-8"/>

  <xsl:param name="sigValue" select="'notChecked'"/>
  <xsl:param name="filename"/>
  <xsl:param name="tempDir"/>
  <xsl:param name="companySig"/>
  <xsl:param name="issuerSig"/>
  <xsl:param name="fromPerson" select="1"/>
  <xsl:param name="toPerson" select="count($persons)"/>
  <xsl:param name="alignment" select="'right'"/>
  <xsl:param name="verbose" select="'false'"/>
  <xsl:param name="lastPage" select="'false'"/>
  <xsl:param name="cantonLangFile"/>
  <xsl:param name="standardRemarksFile"/>
  <xsl:param name="labelTexteFile"/>
  <xsl:param name="labelTxt_it" select="'true'"/>
  <xsl:param name="BarcodeFormat" select="'jpeg'"/>
  <xsl:param name="BarcodePrefix" select="'bcdImage'"/>
  <xsl:param name="backgroundImage"/>
  <xsl:param name="Arrow"/>
  <xsl:param name="SigOK"/>
  <xsl:param name="SigBroken"/>
  <xsl:param name="SigNotChecked"/>
  <xsl:param name="SignatureMissing"/>
  <xsl:param name="Generator"/>
  <xsl:param name="version"/>

  <xsl:decimal-format name="ch" grouping-separator="'"/>

  <xsl:variable name="persons" select="//*[local-name()='Person'][substring(namespace-uri(), string-length(namespace-uri()) - 17) = '/SalaryDeclaration']"/>
  <xsl:variable name="labels" select="document($labelTexteFile)/labels/label"/>
  <xsl:variable name="remarks" select="document($standardRemarksFile)/remarks/remark"/>
  <xsl:variable name="cantons" select="document($cantonLangFile)/cantons"/>
  <xsl:variable name="company" select="//*[local-name()='Company'][1]"/>
  <xsl:variable name="certificates" select="$persons[position() &gt;= number($fromPerson) and position() &lt;= number($toPerson)]//*[local-name()='TaxSalary' or local-name()='TaxAnnuity']"/>

  <xsl:template match="/">
    <fo:root font-family="Helvetica" font-size="8pt">
      <fo:layout-master-set>
        <fo:simple-page-master master-name="A4" page-height="29.7cm" page-width="21cm" margin="1cm 1.5cm 1cm 1.5cm">
          <fo:region-body margin-bottom="1cm" background-image="url('{$backgroundImage}')" background-repeat="no-repeat"/>
          <fo:region-after extent="0.8cm"/>
        </fo:simple-page-master>
      </fo:layout-master-set>
      <xsl:for-each select="$persons">
        <xsl:variable name="index" select="position()"/>
        <xsl:if test="$index &gt;= number($fromPerson) and $index &lt;= number($toPerson)">
          <xsl:for-each select=".//*[local-name()='TaxSalary' or local-name()='TaxAnnuity']">
            <xsl:call-template name="certificate">
              <xsl:with-param name="index" select="$index"/>
            </xsl:call-template>
          </xsl:for-each>
        </xsl:if>
      </xsl:for-each>
      <xsl:if test="$lastPage = 'true'">
        <xsl:call-template name="summary"/>
      </xsl:if>
    </fo:root>
  </xsl:template>

  <!-- One certificate page; the current node is the TaxSalary or TaxAnnuity. -->
  <xsl:template name="certificate">
    <xsl:param name="index"/>
    <xsl:variable name="s" select="."/>
    <xsl:variable name="person" select="ancestor::*[local-name()='Person'][1]"/>
    <xsl:variable name="p" select="$person/*[local-name()='Particulars']"/>
    <xsl:variable name="canton" select="$person//*[local-name()='WorkplaceCanton'][1]"/>
    <xsl:variable name="lang">
      <xsl:choose>
        <xsl:when test="$cantons/canton[@code = $canton]"><xsl:value-of select="$cantons/canton[@code = $canton]/@lang"/></xsl:when>
        <xsl:otherwise><xsl:value-of select="$cantons/@default"/></xsl:otherwise>
      </xsl:choose>
    </xsl:variable>
    <fo:page-sequence master-reference="A4">
      <fo:static-content flow-name="xsl-region-after">
        <fo:block font-size="6pt" border-top="0.5pt solid black" padding-top="2pt">
          <xsl:value-of select="concat($Generator, ' ', $version, ' - ', $filename)"/>
          <xsl:if test="$verbose = 'true'">
            <xsl:value-of select="concat(' - person ', $index, ' of ', count($persons), ', employee number ', $p/*[local-name()='EmployeeNumber'])"/>
          </xsl:if>
        </fo:block>
      </fo:static-content>
      <fo:flow flow-name="xsl-region-body">
        <fo:table table-layout="fixed" width="100%">
          <fo:table-column column-width="12cm"/>
          <fo:table-column column-width="6cm"/>
          <fo:table-body>
            <fo:table-row>
              <fo:table-cell>
                <xsl:for-each select="$labels[@id = 'TaxSalary' or @id = 'TaxAnnuity']">
                  <fo:block font-size="11pt" font-weight="bold" space-after="2pt">
                    <xsl:value-of select="concat(@no, ' ')"/>
                    <xsl:if test="@id = local-name($s)">[X] </xsl:if>
                    <xsl:call-template name="text"/>
                  </fo:block>
                </xsl:for-each>
                <fo:block space-before="6pt"><xsl:call-template name="label"><xsl:with-param name="id" select="'AHV'"/></xsl:call-template>: <xsl:value-of select="$p/*[local-name()='SocialInsuranceIdentification']//text()[normalize-space()][1]"/></fo:block>
                <fo:block><xsl:call-template name="label"><xsl:with-param name="id" select="'Year'"/></xsl:call-template>: <xsl:value-of select="substring($s/*[local-name()='Period']/*[local-name()='from'], 1, 4)"/></fo:block>
                <fo:block><xsl:call-template name="label"><xsl:with-param name="id" select="'Period'"/></xsl:call-template>: <xsl:value-of select="concat($s/*[local-name()='Period']/*[local-name()='from'], ' - ', $s/*[local-name()='Period']/*[local-name()='until'])"/></fo:block>
                <xsl:for-each select="$labels[@id = 'FreeTransport' or @id = 'CanteenLunchCheck']">
                  <fo:block>
                    <xsl:value-of select="concat(@no, ' ')"/>
                    <xsl:if test="$s/*[local-name() = current()/@id]">[X] </xsl:if>
                    <xsl:call-template name="text"/>
                  </fo:block>
                </xsl:for-each>
              </fo:table-cell>
              <fo:table-cell>
                <fo:block text-align="right">
                  <fo:external-graphic src="url('{$Arrow}')" content-width="4mm"/>
                  <fo:external-graphic src="url('{concat($tempDir, '/', $BarcodePrefix, $index, '.', $BarcodeFormat)}')" content-width="5.5cm"/>
                </fo:block>
              </fo:table-cell>
            </fo:table-row>
          </fo:table-body>
        </fo:table>

        <fo:block text-align="{$alignment}" space-before="10pt" space-after="10pt" font-size="10pt">
          <fo:block><xsl:value-of select="concat($p/*[local-name()='Firstname'], ' ', $p/*[local-name()='Lastname'])"/></fo:block>
          <xsl:for-each select="$p/*[local-name()='Address']">
            <xsl:for-each select="*[local-name()='ComplementaryLine' or local-name()='Street' or local-name()='Postbox']">
              <fo:block><xsl:value-of select="."/></fo:block>
            </xsl:for-each>
            <fo:block><xsl:value-of select="concat(*[starts-with(local-name(), 'ZIP')], ' ', *[local-name()='City'])"/></fo:block>
          </xsl:for-each>
        </fo:block>

        <fo:table table-layout="fixed" width="100%" border-top="0.5pt solid black">
          <fo:table-column column-width="1.2cm"/>
          <fo:table-column column-width="13.8cm"/>
          <fo:table-column column-width="3cm"/>
          <fo:table-body>
            <xsl:call-template name="row"><xsl:with-param name="id" select="'Income'"/><xsl:with-param name="value" select="$s/*[local-name()='Income']"/></xsl:call-template>
            <xsl:call-template name="row"><xsl:with-param name="id" select="'FoodLodging'"/><xsl:with-param name="value" select="$s/*[local-name()='FringeBenefits']/*[local-name()='FoodLodging']"/></xsl:call-template>
            <xsl:call-template name="row"><xsl:with-param name="id" select="'CompanyCar'"/><xsl:with-param name="value" select="$s/*[local-name()='FringeBenefits']/*[local-name()='CompanyCar']"/></xsl:call-template>
            <xsl:call-template name="row"><xsl:with-param name="id" select="'FringeOther'"/><xsl:with-param name="value" select="$s/*[local-name()='FringeBenefits']/*[local-name()='Other']"/></xsl:call-template>
            <xsl:call-template name="row"><xsl:with-param name="id" select="'SporadicBenefits'"/><xsl:with-param name="value" select="$s/*[local-name()='SporadicBenefits']"/></xsl:call-template>
            <xsl:call-template name="row"><xsl:with-param name="id" select="'CapitalPayment'"/><xsl:with-param name="value" select="$s/*[local-name()='CapitalPayment']"/></xsl:call-template>
            <xsl:call-template name="row"><xsl:with-param name="id" select="'OwnershipRight'"/><xsl:with-param name="value" select="$s/*[local-name()='OwnershipRight']"/></xsl:call-template>
            <xsl:call-template name="row"><xsl:with-param name="id" select="'BoardOfDirectorsRemuneration'"/><xsl:with-param name="value" select="$s/*[local-name()='BoardOfDirectorsRemuneration']"/></xsl:call-template>
            <xsl:call-template name="row"><xsl:with-param name="id" select="'OtherBenefits'"/><xsl:with-param name="value" select="$s/*[local-name()='OtherBenefits']"/></xsl:call-template>
            <xsl:call-template name="row"><xsl:with-param name="id" select="'GrossIncome'"/><xsl:with-param name="value" select="$s/*[local-name()='GrossIncome']"/><xsl:with-param name="bold" select="true()"/></xsl:call-template>
            <xsl:call-template name="row"><xsl:with-param name="id" select="'Contribution'"/><xsl:with-param name="value" select="$s/*[contains(local-name(), 'Contribution') and starts-with(local-name(), 'AHV')]"/></xsl:call-template>
            <xsl:call-template name="row"><xsl:with-param name="id" select="'Regular'"/><xsl:with-param name="value" select="$s/*[starts-with(local-name(), 'BVG')]/*[local-name()='Regular']"/></xsl:call-template>
            <xsl:call-template name="row"><xsl:with-param name="id" select="'Purchase'"/><xsl:with-param name="value" select="$s/*[starts-with(local-name(), 'BVG')]/*[local-name()='Purchase']"/></xsl:call-template>
            <xsl:call-template name="row"><xsl:with-param name="id" select="'NetIncome'"/><xsl:with-param name="value" select="$s/*[local-name()='NetIncome']"/><xsl:with-param name="bold" select="true()"/></xsl:call-template>
            <xsl:call-template name="row"><xsl:with-param name="id" select="'DeductionAtSource'"/><xsl:with-param name="value" select="$s/*[local-name()='DeductionAtSource']"/></xsl:call-template>
            <xsl:call-template name="row"><xsl:with-param name="id" select="'TravelFoodAccommodation'"/><xsl:with-param name="value" select="$s/*[local-name()='Charges']/*[local-name()='Effective']/*[local-name()='TravelFoodAccommodation']"/></xsl:call-template>
            <xsl:call-template name="row"><xsl:with-param name="id" select="'EffectiveOther'"/><xsl:with-param name="value" select="$s/*[local-name()='Charges']/*[local-name()='Effective']/*[local-name()='Other']"/></xsl:call-template>
            <xsl:call-template name="row"><xsl:with-param name="id" select="'Representation'"/><xsl:with-param name="value" select="$s/*[local-name()='Charges']/*[local-name()='LumpSum']/*[local-name()='Representation']"/></xsl:call-template>
            <xsl:call-template name="row"><xsl:with-param name="id" select="'Car'"/><xsl:with-param name="value" select="$s/*[local-name()='Charges']/*[local-name()='LumpSum']/*[local-name()='Car']"/></xsl:call-template>
            <xsl:call-template name="row"><xsl:with-param name="id" select="'LumpSumOther'"/><xsl:with-param name="value" select="$s/*[local-name()='Charges']/*[local-name()='LumpSum']/*[local-name()='Other']"/></xsl:call-template>
            <xsl:call-template name="row"><xsl:with-param name="id" select="'Education'"/><xsl:with-param name="value" select="$s/*[local-name()='Charges']/*[local-name()='Education']"/></xsl:call-template>
            <xsl:call-template name="row"><xsl:with-param name="id" select="'OtherFringeBenefits'"/><xsl:with-param name="value" select="$s/*[local-name()='OtherFringeBenefits']"/></xsl:call-template>
          </fo:table-body>
        </fo:table>

        <fo:block space-before="8pt" font-weight="bold">15. <xsl:call-template name="label"><xsl:with-param name="id" select="'Remark'"/></xsl:call-template></fo:block>
        <xsl:for-each select="$s/*[local-name()='StandardRemark']/*">
          <xsl:variable name="remark" select="$remarks[@id = local-name(current())]"/>
          <fo:block>
            <xsl:value-of select="$remark/@*[name() = $lang]"/>
            <xsl:for-each select=".//text()[normalize-space()]"><xsl:value-of select="concat(' ', .)"/></xsl:for-each>
          </fo:block>
        </xsl:for-each>
        <xsl:for-each select="$s/*[local-name()='Remark']">
          <fo:block><xsl:value-of select="."/></fo:block>
        </xsl:for-each>

        <fo:block space-before="12pt" font-weight="bold">I <xsl:call-template name="label"><xsl:with-param name="id" select="'Employer'"/></xsl:call-template></fo:block>
        <xsl:for-each select="$company/*[local-name()='CompanyDescription']">
          <fo:block><xsl:value-of select="*[local-name()='Name']/*[1]"/></fo:block>
          <xsl:for-each select="*[local-name()='Address']">
            <fo:block><xsl:value-of select="concat(*[local-name()='Street'], ', ', *[starts-with(local-name(), 'ZIP')], ' ', *[local-name()='City'])"/></fo:block>
          </xsl:for-each>
        </xsl:for-each>
        <fo:block space-before="6pt">
          <xsl:choose>
            <xsl:when test="$sigValue = 'correct'"><fo:external-graphic src="url('{$SigOK}')" content-width="4mm"/></xsl:when>
            <xsl:when test="$sigValue = 'broken'"><fo:external-graphic src="url('{$SigBroken}')" content-width="4mm"/></xsl:when>
            <xsl:when test="$sigValue = 'noSig'"><fo:external-graphic src="url('{$SignatureMissing}')" content-width="4mm"/></xsl:when>
            <xsl:otherwise><fo:external-graphic src="url('{$SigNotChecked}')" content-width="4mm"/></xsl:otherwise>
          </xsl:choose>
          <xsl:text> </xsl:text>
          <xsl:call-template name="label"><xsl:with-param name="id" select="$sigValue"/></xsl:call-template>
        </fo:block>
        <xsl:if test="string($companySig) != ''">
          <fo:block><xsl:value-of select="$companySig"/></fo:block>
          <fo:block><xsl:value-of select="$issuerSig"/></fo:block>
        </xsl:if>
      </fo:flow>
    </fo:page-sequence>
  </xsl:template>

  <!-- The persons and amounts of all certificates printed. -->
  <xsl:template name="summary">
    <fo:page-sequence master-reference="A4">
      <fo:flow flow-name="xsl-region-body">
        <fo:block font-size="11pt" font-weight="bold" space-after="6pt"><xsl:call-template name="label"><xsl:with-param name="id" select="'Summary'"/></xsl:call-template>: <xsl:value-of select="count($certificates)"/></fo:block>
        <fo:table table-layout="fixed" width="100%">
          <fo:table-column column-width="3cm"/>
          <fo:table-column column-width="9cm"/>
          <fo:table-column column-width="3cm"/>
          <fo:table-column column-width="3cm"/>
          <fo:table-body>
            <xsl:for-each select="$certificates">
              <xsl:variable name="p" select="ancestor::*[local-name()='Person'][1]/*[local-name()='Particulars']"/>
              <fo:table-row>
                <fo:table-cell><fo:block><xsl:value-of select="$p/*[local-name()='EmployeeNumber']"/></fo:block></fo:table-cell>
                <fo:table-cell><fo:block><xsl:value-of select="concat($p/*[local-name()='Lastname'], ' ', $p/*[local-name()='Firstname'])"/></fo:block></fo:table-cell>
                <fo:table-cell><fo:block text-align="right"><xsl:call-template name="amount"><xsl:with-param name="value" select="*[local-name()='GrossIncome']"/></xsl:call-template></fo:block></fo:table-cell>
                <fo:table-cell><fo:block text-align="right"><xsl:call-template name="amount"><xsl:with-param name="value" select="*[local-name()='NetIncome']"/></xsl:call-template></fo:block></fo:table-cell>
              </fo:table-row>
            </xsl:for-each>
            <fo:table-row font-weight="bold">
              <fo:table-cell number-columns-spanned="2"><fo:block>Total</fo:block></fo:table-cell>
              <fo:table-cell><fo:block text-align="right"><xsl:call-template name="amount"><xsl:with-param name="value" select="sum($certificates/*[local-name()='GrossIncome'])"/></xsl:call-template></fo:block></fo:table-cell>
              <fo:table-cell><fo:block text-align="right"><xsl:call-template name="amount"><xsl:with-param name="value" select="sum($certificates/*[local-name()='NetIncome'])"/></xsl:call-template></fo:block></fo:table-cell>
            </fo:table-row>
          </fo:table-body>
        </fo:table>
      </fo:flow>
    </fo:page-sequence>
  </xsl:template>

  <!-- A numbered line; the value is an amount, an element with Text and Sum, or a text. -->
  <xsl:template name="row">
    <xsl:param name="id"/>
    <xsl:param name="value"/>
    <xsl:param name="bold" select="false()"/>
    <fo:table-row border-bottom="0.3pt solid gray">
      <xsl:if test="$bold"><xsl:attribute name="font-weight">bold</xsl:attribute></xsl:if>
      <fo:table-cell padding="1pt"><fo:block><xsl:value-of select="$labels[@id = $id]/@no"/></fo:block></fo:table-cell>
      <fo:table-cell padding="1pt">
        <fo:block>
          <xsl:call-template name="label"><xsl:with-param name="id" select="$id"/></xsl:call-template>
          <xsl:if test="$value/*[local-name()='Text']"><xsl:value-of select="concat(': ', $value/*[local-name()='Text'])"/></xsl:if>
        </fo:block>
      </fo:table-cell>
      <fo:table-cell padding="1pt">
        <fo:block text-align="right">
          <xsl:choose>
            <xsl:when test="$value/*[local-name()='Sum']"><xsl:call-template name="amount"><xsl:with-param name="value" select="$value/*[local-name()='Sum']"/></xsl:call-template></xsl:when>
            <xsl:when test="number($value) = number($value)"><xsl:call-template name="amount"><xsl:with-param name="value" select="$value"/></xsl:call-template></xsl:when>
            <xsl:otherwise><xsl:value-of select="$value"/></xsl:otherwise>
          </xsl:choose>
        </fo:block>
      </fo:table-cell>
    </fo:table-row>
  </xsl:template>

  <xsl:template name="amount">
    <xsl:param name="value"/>
    <xsl:value-of select="format-number($value, &quot;#'##0.00&quot;, 'ch')"/>
  </xsl:template>

  <!-- The label of the id in German, French and Italian (English with labelTxt_it=false). -->
  <xsl:template name="label">
    <xsl:param name="id"/>
    <xsl:for-each select="$labels[@id = $id]">
      <xsl:call-template name="text"/>
    </xsl:for-each>
  </xsl:template>

  <xsl:template name="text">
    <xsl:value-of select="concat(@de, ' / ', @fr, ' / ')"/>
    <xsl:choose>
      <xsl:when test="$labelTxt_it = 'true'"><xsl:value-of select="@it"/></xsl:when>
      <xsl:otherwise><xsl:value-of select="@en"/></xsl:otherwise>
    </xsl:choose>
  </xsl:template>
</xsl:stylesheet>
