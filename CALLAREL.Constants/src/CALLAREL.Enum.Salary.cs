/*
 * Names eight salary duty kinds as enum values for selection elsewhere.
 */
namespace CALLAREL.Constants
{
    public enum SalaryDuties
    {
        AHV, UVG, WithholdTaxes, Thirteenth, GrossWage, UVGZ, KTG, BVG
    }
}
