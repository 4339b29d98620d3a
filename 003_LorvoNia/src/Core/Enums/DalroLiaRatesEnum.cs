/*
 * Numbers test results and vaccination kinds in one flat sequence. Three test groups take 0 to 10,
 * the vaccination members take 11 to 15, and Tracking stands apart at 100. Zero is a real member,
 * the first group's invalid result, so an unset value reads as that result.
 */
namespace Lorvonia.Core.Enums
{
    public enum DalroLiaRatesEnum
    {
        Covisure_Invalid = 0,
        Covisure_Negative = 1,
        Covisure_Positive_lgG_lgM = 2,
        Covisure_Positive_lgM = 3,
        Covisure_Positive_lgG = 4,

        Sofia_Invalid = 5,
        Sofia_Negative = 6,
        Sofia_Positive = 7,

        Lyra_Invalid = 8,
        Lyra_Negative = 9,
        Lyra_Positive = 10,

        Vaccination_Pfizer = 11,
        Vaccination_AstraZeneca = 12,
        Vaccination_Moderna = 13,
        Vaccination_Novavax = 14,
        Vaccination_Valneva = 15,

        Tracking= 100
    }
}
