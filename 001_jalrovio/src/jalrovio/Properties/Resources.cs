// Blank placeholders for the program's missing art (see README, "Stand-ins"): every image is an
// empty transparent bitmap of the size its control shows, and the help file is an empty document.
using System.Drawing;

namespace jalrovio.Properties
{
    internal static class Resources
    {
        // Ladder grid cells are 90 wide (FormLad.Grid.cs BuildLadderColumns) and 75 high (row.Height);
        // buttons are 30x30, and the menu items that share their images scale them down.
        private static Bitmap Cell() { return new Bitmap(90, 75); }
        private static Bitmap Tool() { return new Bitmap(24, 24); }

        // The help file that FormLad.MenuHandlers.cs writes to the temp folder and opens.
        internal static byte[] JVLsp8Wcus() { return new byte[0]; }

        // FormBreak buttons.
        internal static Bitmap GetDeleteImage() { return Tool(); }
        internal static Bitmap GetClearImage() { return Tool(); }

        // Ladder cell images (FormLad.Statics.cs), H = the highlighted variant.
        internal static Bitmap toolNorm => Cell();
        internal static Bitmap toolLine => Cell();
        internal static Bitmap toolA => Cell();
        internal static Bitmap toolB => Cell();
        internal static Bitmap toolCoil => Cell();
        internal static Bitmap toolRight => Cell();
        internal static Bitmap toolDown => Cell();
        internal static Bitmap toolUp => Cell();
        internal static Bitmap toolLineIns => Cell();
        internal static Bitmap toolOP => Cell();
        internal static Bitmap import => Cell();
        internal static Bitmap blank => Cell();
        internal static Bitmap ToolNormH => Cell();
        internal static Bitmap toolLineH => Cell();
        internal static Bitmap toolUpH => Cell();
        internal static Bitmap toolLineInsH => Cell();

        // Menu item and button images (FormLad.Designer.cs).
        internal static Bitmap FeYs7P6EAw() { return Tool(); }
        internal static Bitmap GnKsgaPUvE() { return Tool(); }
        internal static Bitmap VJFszOuUba() { return Tool(); }
        internal static Bitmap bOxqsBXd3M() { return Tool(); }
        internal static Bitmap rOrs0F7k1E() { return Tool(); }
        internal static Bitmap j8iTABk6mM() { return Tool(); }
        internal static Bitmap YjAsAoXgao() { return Tool(); }
        internal static Bitmap lU1TJ9rlCp() { return Tool(); }
        internal static Bitmap by9TSOl5a0() { return Tool(); }
        internal static Bitmap Pb3sBfohIi() { return Tool(); }
        internal static Bitmap PFqsT7vPOL() { return Tool(); }
        internal static Bitmap WmMsf5xIFq() { return Tool(); }
        internal static Bitmap y6ks2pcuYc() { return Tool(); }
        internal static Bitmap gQ4sCenRGe() { return Tool(); }
        internal static Bitmap bWuTzqZbBw() { return Tool(); }
        internal static Bitmap enJq6MccuD() { return Tool(); }
        internal static Bitmap djbsDBP0MR() { return Tool(); }
        internal static Bitmap JerqtpKTV5() { return Tool(); }
        internal static Bitmap CFssmZvZAj() { return Tool(); }
        internal static Bitmap smasG2LBOy() { return Tool(); }
        internal static Bitmap ywHT2bhaqR() { return Tool(); }
        internal static Bitmap z1ETBgpZvE() { return Tool(); }
        internal static Bitmap hUBT9TDGCc() { return Tool(); }
        internal static Bitmap l2JsFxcLhh() { return Tool(); }
        internal static Bitmap ewlsS9iGBE() { return Tool(); }
        internal static Bitmap GwRqxoMeQW() { return Tool(); }
        internal static Bitmap u28s9oIF4q() { return Tool(); }
        internal static Bitmap E9DTIcHVPK() { return Tool(); }
        internal static Bitmap Nf5TUxrDt4() { return Tool(); }
        internal static Bitmap mIcTYAnR1g() { return Tool(); }
        internal static Bitmap AJfT0XpHbQ() { return Tool(); }
        internal static Bitmap nklT8kPKAr() { return Tool(); }
        internal static Bitmap rnTqpP3qXi() { return Tool(); }
        internal static Bitmap zvIqDOZIl2() { return Tool(); }
        internal static Bitmap YdDqhUhYhK() { return Tool(); }
        internal static Bitmap ERns5cWPwR() { return Tool(); }
        internal static Bitmap exbsPiuhhD() { return Tool(); }
        internal static Bitmap Hy1TyRNiNs() { return Tool(); }
        internal static Bitmap WopTm7Nvqm() { return Tool(); }
        internal static Bitmap G0TT54QQ16() { return Tool(); }
        internal static Bitmap CH9TgFKadO() { return Tool(); }
    }
}
