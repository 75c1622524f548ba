/*
 * Lists twelve display themes with explicit values 0 through 11, so each name keeps its number
 * even if members are reordered.
 */
namespace WeldaRix
{
    public enum DisplayThemeType
    {
        /// <summary>
        /// Zero is the default of an unset enum field, so such a field reads as GreenModern.
        /// </summary>
        GreenModern                         = 0,
        PinkDark                            = 1,
        BlueYellow                          = 2,
        GoldMuted                           = 3,
        BlackPurple                         = 4,
        WarmAndBold                         = 5,
        Clean                               = 6,
        WarmTones                           = 7,
        Pastels                             = 8,
        Light                               = 9,
        Dark                                = 10,
        Classic                             = 11
    }
}
