using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace jalrovio
{
    public partial class FormLad : Form, FormLadEdit.IEditListener
    {
        /// <summary>
        /// Runs once, before any FormLad member is first used, so every value set here is in place
        /// before any editor instance is created.
        /// </summary>
        static FormLad()
        {
            // The menu file path is built from two configured labels joined by a backslash, so it
            // is relative to the working directory unless the first label is itself rooted.
            DefaultPath = global::App.Settings2.ConfigValues.AlternateLabel + "\\" + global::App.Settings2.ConfigValues.SecondaryLabel + "\\menu.json";
            CurrentFilePath = "sysvar.json";
            initialRowCount = 100;
            DefaultHeight = 100;
            // Index of the break picture within the editor's image list.
            BreakImageIndex = 18;

            //工具栏图片
            NormalBitmaps = new Dictionary<string, Bitmap>
            {
                {"tool_select", global::jalrovio.Properties.Resources.toolNorm},
                {"tool_wire", global::jalrovio.Properties.Resources.toolLine},
                {"tool_A_contact", global::jalrovio.Properties.Resources.toolA},
                {"tool_B_contact", global::jalrovio.Properties.Resources.toolB},
                {"tool_coil", global::jalrovio.Properties.Resources.toolCoil},
                {"tool_right_elec_line", global::jalrovio.Properties.Resources.toolRight},
                {"tool_down", global::jalrovio.Properties.Resources.toolDown},
                {"tool_up", global::jalrovio.Properties.Resources.toolUp},
                {"tool_row_insert", global::jalrovio.Properties.Resources.toolLineIns},
                {"tool_op", global::jalrovio.Properties.Resources.toolOP},
                {"local_import", global::jalrovio.Properties.Resources.import},
                {"empty", global::jalrovio.Properties.Resources.blank}
            };

            //工具栏图片2
            HighlightBitmaps = new Dictionary<string, Bitmap>
            {
                {"tool_select", global::jalrovio.Properties.Resources.ToolNormH},
                {"tool_wire", global::jalrovio.Properties.Resources.toolLineH},
                {"tool_A_contact", global::jalrovio.Properties.Resources.toolA},
                {"tool_B_contact", global::jalrovio.Properties.Resources.toolB},
                {"tool_coil", global::jalrovio.Properties.Resources.toolCoil},
                {"tool_right_elec_line", global::jalrovio.Properties.Resources.toolRight},
                {"tool_down", global::jalrovio.Properties.Resources.toolDown},
                {"tool_up", global::jalrovio.Properties.Resources.toolUpH},
                {"tool_row_insert", global::jalrovio.Properties.Resources.toolLineInsH},
                {"tool_op", global::jalrovio.Properties.Resources.toolOP},
                {"local_import", global::jalrovio.Properties.Resources.import},
                {"empty", global::jalrovio.Properties.Resources.blank}
            };

            // Element numbers (contact 0, coil 1, branch 2) and mode numbers (0 to 3) are separate
            // sets that reuse the same small integers, so a value only means something alongside
            // the field it came from.
            ContactIndex = 0;
            CoilIndex = 1;
            BranchLevel = 2;
            // Modes run 0 to 3 in this order; requiredMode is the starting value.
            requiredMode = 0;
            MonitorMode = 1;
            BranchIndex = 2;
            LockedMode = 3;
        }
    }
}
