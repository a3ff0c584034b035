using System.IO;
using Xunit;

public class HelpTests
{
    [Fact]
    public void HelpWritesTheHelpFileToTheTempFolder()
    {
        string path = Path.GetTempPath() + ResourceStrings.StringTable.Get(4108);
        File.Delete(path);
        using (var lad = new Lad())
        {
            // This machine has no program for the file: the failure is shown in a box.
            var box = Ui.Answer(System.Windows.Forms.DialogResult.OK);
            lad.Call("OnOpenResourceFileClicked", null, System.EventArgs.Empty);
            Ui.Run(() => box.Stop());
        }
        Assert.True(File.Exists(path));
    }
}
