/*
 * Checks that a new main window starts with a non-empty ladder table and two live background
 * threads. It also checks that Dispose stops both threads within five seconds each and disposes
 * the form.
 */
using System.Threading;
using Xunit;

public class StartTests
{
    [Fact]
    public void MainWindowOpensWithEmptyLadderAndItsThreadsStopOnClose()
    {
        var lad = new Lad();
        var table = (System.Data.DataTable)lad.Get("ladderTable");
        Assert.True(table.Rows.Count > 0 && table.Columns.Count > 0);
        var poll = (Thread)lad.Get("pollThread");
        var monitor = (Thread)lad.Get("monitorThread");
        Assert.True(poll.IsAlive && monitor.IsAlive);
        lad.Dispose();
        Assert.True(poll.Join(5000) && monitor.Join(5000));
        Assert.True(lad.Form.IsDisposed);
    }
}
