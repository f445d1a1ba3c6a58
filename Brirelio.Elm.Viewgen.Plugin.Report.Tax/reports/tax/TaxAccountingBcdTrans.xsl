<?xml version="1.0" encoding="utf-8"?>
<!-- The content of the barcode printed on the certificate of the person at personIndex
     (1-based, in document order), from its first TaxSalary or TaxAnnuity: one line of fields
     separated by ";": A (salary) or B (pension), social insurance number, period from and
     until, then the amounts of lines 1 to 12 of the form. Empty when the person has neither. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="text" encoding="utf-8"/>
  <xsl:param name="personIndex" select="1"/>

  <xsl:variable name="person" select="(//*[local-name()='Person'][substring(namespace-uri(), string-length(namespace-uri()) - 17) = '/SalaryDeclaration'])[number($personIndex)]"/>

  <xsl:template match="/">
    <xsl:for-each select="($person//*[local-name()='TaxSalary' or local-name()='TaxAnnuity'])[1]">
      <xsl:variable name="fringe" select="*[local-name()='FringeBenefits']"/>
      <xsl:variable name="bvg" select="*[starts-with(local-name(), 'BVG')]"/>
      <xsl:value-of select="concat(substring('AB', 1 + (local-name() = 'TaxAnnuity'), 1), ';',
        $person/*[local-name()='Particulars']/*[local-name()='SocialInsuranceIdentification']//text()[normalize-space()][1], ';',
        *[local-name()='Period']/*[local-name()='from'], ';', *[local-name()='Period']/*[local-name()='until'], ';',
        *[local-name()='Income'], ';', $fringe/*[local-name()='FoodLodging'], ';', $fringe/*[local-name()='CompanyCar'], ';',
        $fringe/*[local-name()='Other']/*[local-name()='Sum'], ';', *[local-name()='SporadicBenefits']/*[local-name()='Sum'], ';',
        *[local-name()='CapitalPayment']/*[local-name()='Sum'], ';', *[local-name()='OwnershipRight'], ';',
        *[local-name()='BoardOfDirectorsRemuneration'], ';', *[local-name()='OtherBenefits']/*[local-name()='Sum'], ';',
        *[local-name()='GrossIncome'], ';', *[contains(local-name(), 'Contribution') and starts-with(local-name(), 'AHV')], ';',
        $bvg/*[local-name()='Regular'], ';', $bvg/*[local-name()='Purchase'], ';', *[local-name()='NetIncome'], ';',
        *[local-name()='DeductionAtSource'])"/>
    </xsl:for-each>
  </xsl:template>
</xsl:stylesheet>
