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
            lad.Call("OnOpenResourceFileClicked", null, System.EventArgs.Empty);
        }
        Assert.True(File.Exists(path));
    }
}
