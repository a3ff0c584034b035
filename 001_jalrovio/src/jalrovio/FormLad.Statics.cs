/*
 * Sets up, once per process, the static state shared by every FormLad instance: the menu and
 * variable file paths, the initial row count and history limit, the ladder column count, two
 * toolbar image maps, and the fixed numeric codes for element kinds and modes. The two image maps
 * share one key set: localized text from the string table, plus an empty-string key that maps to a
 * blank image. They differ only in the images for some keys, where the second map holds a
 * highlighted version.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace jalrovio
{
    public partial class FormLad : Form, FormLadEdit.IEditListener
    {
        /// <summary>
        /// Because this is a static constructor, it runs once, before the first FormLad is created
        /// or any static member is read. If any statement here throws, for example because two
        /// dictionary keys are equal, the type cannot be used for the rest of the process.
        /// </summary>
        static FormLad()
        {
            // Builds a relative path from two configuration values joined by backslashes; with "A"
            // and "B" the result is A\B\menu.json, resolved against the current working directory.
            MenuFilePath = global::App.Settings2.ConfigValues.AlternateLabel + "\\" + global::App.Settings2.ConfigValues.VerName + "\\menu.json";
            CurrentFilePath = "sysvar.json";
            initialRowCount = 100;
            HistoryLimit = 100;
            // Number of columns in the ladder table.
            LadderColumnCount = 18;

            //工具栏图片
            NormalBitmaps = new Dictionary<string, Bitmap>
            {
                {StringResources.StringTable.GetString(3348), global::jalrovio.Properties.Resources.toolNorm},
                {StringResources.StringTable.GetString(3290), global::jalrovio.Properties.Resources.toolLine},
                {StringResources.StringTable.GetString(1520), global::jalrovio.Properties.Resources.toolA},
                {StringResources.StringTable.GetString(1528), global::jalrovio.Properties.Resources.toolB},
                {StringResources.StringTable.GetString(1168), global::jalrovio.Properties.Resources.toolCoil},
                {StringResources.StringTable.GetString(1236), global::jalrovio.Properties.Resources.toolRight},
                {StringResources.StringTable.GetString(3302), global::jalrovio.Properties.Resources.toolDown},
                {StringResources.StringTable.GetString(3324), global::jalrovio.Properties.Resources.toolUp},
                {StringResources.StringTable.GetString(3332), global::jalrovio.Properties.Resources.toolLineIns},
                {StringResources.StringTable.GetString(2170), global::jalrovio.Properties.Resources.toolOP},
                {StringResources.StringTable.GetString(3360), global::jalrovio.Properties.Resources.import},
                {"", global::jalrovio.Properties.Resources.blank}
            };

            //工具栏图片2
            HighlightBitmaps = new Dictionary<string, Bitmap>
            {
                {StringResources.StringTable.GetString(3348), global::jalrovio.Properties.Resources.ToolNormH},
                {StringResources.StringTable.GetString(3290), global::jalrovio.Properties.Resources.toolLineH},
                {StringResources.StringTable.GetString(1520), global::jalrovio.Properties.Resources.toolA},
                {StringResources.StringTable.GetString(1528), global::jalrovio.Properties.Resources.toolB},
                {StringResources.StringTable.GetString(1168), global::jalrovio.Properties.Resources.toolCoil},
                {StringResources.StringTable.GetString(1236), global::jalrovio.Properties.Resources.toolRight},
                {StringResources.StringTable.GetString(3302), global::jalrovio.Properties.Resources.toolDown},
                {StringResources.StringTable.GetString(3324), global::jalrovio.Properties.Resources.toolUpH},
                {StringResources.StringTable.GetString(3332), global::jalrovio.Properties.Resources.toolLineInsH},
                {StringResources.StringTable.GetString(2170), global::jalrovio.Properties.Resources.toolOP},
                {StringResources.StringTable.GetString(3360), global::jalrovio.Properties.Resources.import},
                {"", global::jalrovio.Properties.Resources.blank}
            };

            // Element-kind codes are 0 to 2; the mode codes below reuse the same small numbers, so
            // a kind and a mode can hold equal values.
            ContactIndex = 0;
            CoilIndex = 1;
            BranchIndex = 2;
            // Modes run 0 to 3 in this order; EditMode is the starting value.
            EditMode = 0;
            MonitorMode = 1;
            StepMode = 2;
            LockedMode = 3;
        }
    }
}
