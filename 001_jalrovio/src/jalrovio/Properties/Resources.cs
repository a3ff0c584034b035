// Blank placeholders for the program's missing art (see README, "Stand-ins"): every image is an
// empty transparent bitmap of the size its control shows, and the help file is an empty document.
using System.Drawing;

namespace jalrovio.Properties
{
    /// <summary>
    /// Each member builds a new object on every call or read and keeps nothing. The caller owns the
    /// result, and two calls never return the same instance.
    /// </summary>
    internal static class Resources
    {
        // Ladder grid cells are 90 wide (FormLad.Grid.cs BuildLadderColumns) and 75 high (row.Height);
        // buttons are 30x30, and the menu items that share their images scale them down.
        private static Bitmap Cell() { return new Bitmap(90, 75); }
        /// <summary>
        /// Every image method for the menus and buttons goes through this helper, so all of them
        /// come out 24 by 24.
        /// </summary>
        private static Bitmap Tool() { return new Bitmap(24, 24); }

        // The help file that FormLad.MenuHandlers.cs writes to the temp folder and opens.
        internal static byte[] HelpFile() { return new byte[0]; }

        // FormBreak buttons.
        internal static Bitmap GetDeleteImage() { return Tool(); }
        /// <summary>
        /// Delete and clear each get their own bitmap, so disposing one button's image leaves the
        /// other intact.
        /// </summary>
        internal static Bitmap GetClearImage() { return Tool(); }

        // Ladder cell images (FormLad.Statics.cs), H = the highlighted variant.
        internal static Bitmap toolNorm => Cell();
        /// <summary>
        /// These are properties, yet each read allocates a fresh 90 by 75 bitmap. Reading one
        /// inside a paint loop allocates every time, and comparing two reads by reference always
        /// finds them different.
        /// </summary>
        internal static Bitmap toolLine => Cell();
        internal static Bitmap toolA => Cell();
        internal static Bitmap toolB => Cell();
        internal static Bitmap toolCoil => Cell();
        internal static Bitmap toolRight => Cell();
        internal static Bitmap toolDown => Cell();
        internal static Bitmap toolUp => Cell();
        internal static Bitmap toolLineIns => Cell();
        internal static Bitmap toolOP => Cell();
        /// <summary>
        /// Like every property here, import and blank return cell-sized 90 by 75 bitmaps rather
        /// than tool-sized ones.
        /// </summary>
        internal static Bitmap import => Cell();
        internal static Bitmap blank => Cell();
        /// <summary>
        /// Each highlighted variant has exactly the size of its normal image, so switching between
        /// them never changes a cell's layout.
        /// </summary>
        internal static Bitmap ToolNormH => Cell();
        internal static Bitmap toolLineH => Cell();
        internal static Bitmap toolUpH => Cell();
        internal static Bitmap toolLineInsH => Cell();

        // Menu item and button images (FormLad.Designer.cs).
        internal static Bitmap NewImage() { return Tool(); }
        /// <summary>
        /// Open, save and the other toolbar methods differ only in name: each returns a new 24 by
        /// 24 bitmap from Tool.
        /// </summary>
        internal static Bitmap OpenImage() { return Tool(); }
        internal static Bitmap SaveImage() { return Tool(); }
        internal static Bitmap UndoImage() { return Tool(); }
        internal static Bitmap RedoImage() { return Tool(); }
        internal static Bitmap CopyRowImage() { return Tool(); }
        internal static Bitmap PasteRowImage() { return Tool(); }
        internal static Bitmap InsertRowImage() { return Tool(); }
        internal static Bitmap DeleteRowImage() { return Tool(); }
        internal static Bitmap ParameterImage() { return Tool(); }
        internal static Bitmap EditDialogImage() { return Tool(); }
        internal static Bitmap RowEditorImage() { return Tool(); }
        internal static Bitmap LastColumnEditorImage() { return Tool(); }
        internal static Bitmap EraseCellImage() { return Tool(); }
        internal static Bitmap MarkCellSkippedImage() { return Tool(); }
        internal static Bitmap MarkCellJumpImage() { return Tool(); }
        internal static Bitmap MarkCellCallImage() { return Tool(); }
        internal static Bitmap MarkCellStopImage() { return Tool(); }
        internal static Bitmap MarkRowEndImage() { return Tool(); }
        internal static Bitmap MarkRowAltImage() { return Tool(); }
        internal static Bitmap SaveProgramImage() { return Tool(); }
        /// <summary>
        /// The download and stop images also come from Tool, so nothing in their pixels tells them
        /// apart.
        /// </summary>
        internal static Bitmap DownloadImage() { return Tool(); }
        internal static Bitmap StopImage() { return Tool(); }
        internal static Bitmap StartMonitorImage() { return Tool(); }
        internal static Bitmap StepModeImage() { return Tool(); }
        internal static Bitmap StepOnceImage() { return Tool(); }
        internal static Bitmap ResetImage() { return Tool(); }
        /// <summary>
        /// The breakpoint and watch images are built the same way, so any one of them can be
        /// disposed by its holder without affecting the rest.
        /// </summary>
        internal static Bitmap BreakpointsImage() { return Tool(); }
        internal static Bitmap ClearBreakpointsImage() { return Tool(); }
        internal static Bitmap ClearWatchesImage() { return Tool(); }
        internal static Bitmap RemoveImage() { return Tool(); }
        internal static Bitmap AddWatchImage() { return Tool(); }
        internal static Bitmap FindNextImage() { return Tool(); }
        internal static Bitmap SearchImage() { return Tool(); }
        internal static Bitmap FindPreviousImage() { return Tool(); }
        internal static Bitmap PortImage() { return Tool(); }
        internal static Bitmap StepBackImage() { return Tool(); }
        internal static Bitmap BreakpointStopImage() { return Tool(); }
        internal static Bitmap BreakpointPauseImage() { return Tool(); }
        internal static Bitmap BreakpointWatchImage() { return Tool(); }
        /// <summary>
        /// This is the last of the tool images; adding another means one more method calling Tool,
        /// with no table in this class to update.
        /// </summary>
        internal static Bitmap BreakpointDisabledImage() { return Tool(); }
    }
}
