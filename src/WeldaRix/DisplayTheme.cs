/*
 * Maps a theme type to one of twelve fixed palettes and exposes five color strings from it as
 * properties. The constructor casts the enum to an int and uses it to index a table of palette
 * instances, keeping only the chosen one behind the IDialogLabels interface. Each property
 * forwards to one interface method, and each palette method returns LicenseData.ReadPayloadString
 * for a fixed integer argument, so every read goes back to LicenseData with nothing cached here.
 * The palettes hold no state, and the properties can be read in any order once the instance
 * exists.
 */
using Licensing;
using Notifications;

namespace WeldaRix
{
    /// <summary>
    /// The palette is chosen once in the constructor and never replaced, so showing a different
    /// theme needs a new DisplayTheme.
    /// </summary>
    public class DisplayTheme
    {
        private DisplayThemeType _themeType;
        /// <summary>
        /// The only palette kept; every property reads through it, and it is never null after the
        /// constructor returns because each table entry is a new instance.
        /// </summary>
        private IDialogLabels _theme;

        /// <summary>
        /// Picks the palette of the type: ThemePalette01 for GreenModern (0) up to ThemePalette12
        /// for Classic (11).
        /// </summary>
        public DisplayTheme (DisplayThemeType themeType)
        {
            _themeType = themeType;
            // The whole table is built on every construction and indexed by the enum's integer
            // value, so array position must match enum order: a value of 2 selects ThemePalette03.
            // A value below 0 or above 11 makes the index throw IndexOutOfRangeException, so the
            // constructor fails instead of falling back to a default. Adding a theme means adding
            // both an enum member and an entry at the matching position.
            _theme = new IDialogLabels[] {
                new ThemePalette01 (), new ThemePalette02 (), new ThemePalette03 (), new ThemePalette04 (),
                new ThemePalette05 (), new ThemePalette06 (), new ThemePalette07 (), new ThemePalette08 (),
                new ThemePalette09 (), new ThemePalette10 (), new ThemePalette11 (), new ThemePalette12 ()
            } [(int)themeType];
        }

        /// <summary>
        /// Forwards to Title; each read calls ReadPayloadString again rather than returning a
        /// stored value.
        /// </summary>
        public string BackgroundColor {
            get {
                return _theme.Title();
            }
        }

        /// <summary>
        /// Forwards to NeutralLabel of the chosen palette.
        /// </summary>
        public string FontNormalColor {
            get {
                return _theme.NeutralLabel();
            }
        }

        /// <summary>
        /// Forwards to Message, so the highlight color and the message role share one value in
        /// every palette.
        /// </summary>
        public string HighlightColor {
            get {
                return _theme.Message();
            }
        }

        /// <summary>
        /// Forwards to PositiveLabel.
        /// </summary>
        public string FontTotalColor {
            get {
                return _theme.PositiveLabel();
            }
        }

        /// <summary>
        /// Forwards to NegativeLabel.
        /// </summary>
        public string FontChangeColor {
            get {
                return _theme.NegativeLabel();
            }
        }

        /// <summary>
        /// Its arguments run from 4902 to 4974 in steps of 18, read in the order Title,
        /// NeutralLabel, Message, PositiveLabel, NegativeLabel.
        /// </summary>
        private class ThemePalette01 : IDialogLabels {

            public string Title () {
                return LicenseData.ReadPayloadString(4902);
            }

            public string NeutralLabel () {
                return LicenseData.ReadPayloadString(4920);
            }

            public string Message () {
                return LicenseData.ReadPayloadString(4938);
            }

            public string PositiveLabel () {
                return LicenseData.ReadPayloadString(4956);
            }

            public string NegativeLabel () {
                return LicenseData.ReadPayloadString(4974);
            }
        }
        /// <summary>
        /// Uses 4992 to 5064 in steps of 18; several later palettes reuse these same arguments, so
        /// whatever LicenseData returns for them shows up in more than one theme.
        /// </summary>
        private class ThemePalette02 : IDialogLabels {

            public string Title () {
                return LicenseData.ReadPayloadString(4992);
            }

            public string NeutralLabel () {
                return LicenseData.ReadPayloadString(5010);
            }

            public string Message () {
                return LicenseData.ReadPayloadString(5028);
            }

            public string PositiveLabel () {
                return LicenseData.ReadPayloadString(5046);
            }

            public string NegativeLabel () {
                return LicenseData.ReadPayloadString(5064);
            }
        }
        /// <summary>
        /// Reuses ThemePalette02's arguments in other roles: its Title passes ThemePalette02's
        /// NeutralLabel argument (5010) and its NeutralLabel passes ThemePalette02's Title argument
        /// (4992); only PositiveLabel (5082) is new here.
        /// </summary>
        private class ThemePalette03 : IDialogLabels {

            public string Title () {
                return LicenseData.ReadPayloadString(5010);
            }

            public string NeutralLabel () {
                return LicenseData.ReadPayloadString(4992);
            }

            public string Message () {
                return LicenseData.ReadPayloadString(5064);
            }

            public string PositiveLabel () {
                return LicenseData.ReadPayloadString(5082);
            }

            public string NegativeLabel () {
                return LicenseData.ReadPayloadString(5028);
            }
        }

        /// <summary>
        /// PositiveLabel and NegativeLabel pass 5046 and 5064, the same as ThemePalette02, so those
        /// two colors match between the two themes.
        /// </summary>
        private class ThemePalette04 : IDialogLabels {

            public string Title () {
                return LicenseData.ReadPayloadString(5100);
            }

            public string NeutralLabel () {
                return LicenseData.ReadPayloadString(5118);
            }

            public string Message () {
                return LicenseData.ReadPayloadString(5136);
            }

            public string PositiveLabel () {
                return LicenseData.ReadPayloadString(5046);
            }

            public string NegativeLabel () {
                return LicenseData.ReadPayloadString(5064);
            }
        }
        /// <summary>
        /// PositiveLabel passes 5082, the same argument ThemePalette03 uses for its PositiveLabel.
        /// </summary>
        private class ThemePalette05 : IDialogLabels {

            public string Title () {
                return LicenseData.ReadPayloadString(5154);
            }

            public string NeutralLabel () {
                return LicenseData.ReadPayloadString(5172);
            }

            public string Message () {
                return LicenseData.ReadPayloadString(5190);
            }

            public string PositiveLabel () {
                return LicenseData.ReadPayloadString(5082);
            }

            public string NegativeLabel () {
                return LicenseData.ReadPayloadString(5208);
            }
        }
        /// <summary>
        /// Three of the five arguments are new; NeutralLabel shares 4992 and NegativeLabel shares
        /// 5046 with earlier palettes.
        /// </summary>
        private class ThemePalette06 : IDialogLabels {

            public string Title () {
                return LicenseData.ReadPayloadString(5226);
            }

            public string NeutralLabel () {
                return LicenseData.ReadPayloadString(4992);
            }

            public string Message () {
                return LicenseData.ReadPayloadString(5244);
            }

            public string PositiveLabel () {
                return LicenseData.ReadPayloadString(5262);
            }

            public string NegativeLabel () {
                return LicenseData.ReadPayloadString(5046);
            }
        }
        /// <summary>
        /// NeutralLabel and PositiveLabel both pass 5298, so FontNormalColor and FontTotalColor
        /// return the same string for this theme; 5298 is also reused by ThemePalette09, 10 and 12.
        /// </summary>
        private class ThemePalette07 : IDialogLabels {

            public string Title () {
                return LicenseData.ReadPayloadString(5280);
            }

            public string NeutralLabel () {
                return LicenseData.ReadPayloadString(5298);
            }

            public string Message () {
                return LicenseData.ReadPayloadString(5316);
            }

            public string PositiveLabel () {
                return LicenseData.ReadPayloadString(5298);
            }

            public string NegativeLabel () {
                return LicenseData.ReadPayloadString(5334);
            }
        }
        /// <summary>
        /// NegativeLabel passes 5046, an argument also used by ThemePalette02 and 04 for
        /// PositiveLabel and by ThemePalette06 for NegativeLabel.
        /// </summary>
        private class ThemePalette08 : IDialogLabels {

            public string Title () {
                return LicenseData.ReadPayloadString(5352);
            }

            public string NeutralLabel () {
                return LicenseData.ReadPayloadString(5370);
            }

            public string Message () {
                return LicenseData.ReadPayloadString(5388);
            }

            public string PositiveLabel () {
                return LicenseData.ReadPayloadString(5406);
            }

            public string NegativeLabel () {
                return LicenseData.ReadPayloadString(5046);
            }
        }

        /// <summary>
        /// PositiveLabel reuses 5298; the other four arguments appear only here.
        /// </summary>
        private class ThemePalette09 : IDialogLabels {
            public string Title () {
                return LicenseData.ReadPayloadString(5424);
            }

            public string NeutralLabel () {
                return LicenseData.ReadPayloadString(5442);
            }

            public string Message () {
                return LicenseData.ReadPayloadString(5460);
            }

            public string PositiveLabel () {
                return LicenseData.ReadPayloadString(5298);
            }

            public string NegativeLabel () {
                return LicenseData.ReadPayloadString(5478);
            }
        }

        /// <summary>
        /// NeutralLabel reuses 5298, while the other four are new arguments continuing the steps of
        /// 18.
        /// </summary>
        private class ThemePalette10 : IDialogLabels {
            public string Title () {
                return LicenseData.ReadPayloadString(5496);
            }

            public string NeutralLabel () {
                return LicenseData.ReadPayloadString(5298);
            }

            public string Message () {
                return LicenseData.ReadPayloadString(5514);
            }

            public string PositiveLabel () {
                return LicenseData.ReadPayloadString(5532);
            }

            public string NegativeLabel () {
                return LicenseData.ReadPayloadString(5550);
            }
        }

        /// <summary>
        /// All five arguments, 5568 to 5640, are used by no other palette.
        /// </summary>
        private class ThemePalette11 : IDialogLabels {

            public string Title () {
                return LicenseData.ReadPayloadString(5568);
            }

            public string NeutralLabel () {
                return LicenseData.ReadPayloadString(5586);
            }

            public string Message () {
                return LicenseData.ReadPayloadString(5604);
            }

            public string PositiveLabel () {
                return LicenseData.ReadPayloadString(5622);
            }

            public string NegativeLabel () {
                return LicenseData.ReadPayloadString(5640);
            }
        }

        /// <summary>
        /// Methods are declared in a different order from the other palettes, which has no effect
        /// because callers bind through the interface by name; NeutralLabel reuses 5298 and the
        /// remaining arguments are new.
        /// </summary>
        private class ThemePalette12 : IDialogLabels {

            public string Title () {
                return LicenseData.ReadPayloadString(5658);
            }

            public string NegativeLabel () {
                return LicenseData.ReadPayloadString(5676);
            }

            public string NeutralLabel () {
                return LicenseData.ReadPayloadString(5298);
            }

            public string PositiveLabel () {
                return LicenseData.ReadPayloadString(5694);
            }

            public string Message () {
                return LicenseData.ReadPayloadString(5712);
            }
        }
    }
}
