/*
 * Keeps a most-recent-first list of opened paths in the app settings and mirrors its first five
 * entries onto five recent-file menu items, each of which reopens its path by passing the item's
 * text to LoadDocument. It also sets up or drops live-state debug info, clears ladder-grid cell
 * tags and disposes the form's components.
 */
namespace jalrovio {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class FormLad : Form, FormLadEdit.IEditListener {

        /// <summary>
        /// Refills all five slots on each call; a slot past the list's end or holding a blank entry
        /// shows a placeholder string and is disabled, so it cannot be clicked.
        /// </summary>
        private void UpdateHistoryMenu(object sender, EventArgs e) {
            List<string> history = ProjectModel.AppSettings.History;
            for (int i = 0; i < 5; i++) {
                if (history != null && history.Count > i && !string.IsNullOrWhiteSpace(history[i])) {
                    historyItems[i].Text = history[i];
                    historyItems[i].Enabled = true;
                } else {
                    historyItems[i].Text = StringResources.StringTable.GetString(4832);
                    historyItems[i].Enabled = false;
                }
            }
        }

        private void AddToHistory(string path) {
            if (!string.IsNullOrWhiteSpace(path)) {
                List<string> history = ProjectModel.AppSettings.History;
                // Removing the path first moves a reopened path to the front instead of listing it
                // twice.
                history.Remove(path);

                // With five entries, dropping index 4 leaves four, so prepending the new path
                // gives five again.
                if (history.Count >= 5) {
                    history.RemoveAt(4);
                }

                List<string> updated = new List<string>();
                updated.Add(path);
                updated.AddRange(history);

                // A fresh list is assigned back, so the setter receives the whole updated history.
                ProjectModel.AppSettings.History = updated;
            }
        }

        private void ClearHistory(object sender, EventArgs e) {
            // Any answer but Yes leaves the history as it was.
            if (MessageBox.Show(StringResources.StringTable.GetString(4846), StringResources.StringTable.GetString(948), MessageBoxButtons.YesNo) != DialogResult.Yes) {
                return;
            }

            ProjectModel.AppSettings.History = new List<string>();
        }

        private void OpenRecent1(object sender, EventArgs e) {
            // The item's text is the stored path, as set by UpdateHistoryMenu.
            LoadDocument(historyItems[0].Text, false);
        }

        private void OpenRecent2(object sender, EventArgs e) {
            LoadDocument(historyItems[1].Text, false);
        }

        private void OpenRecent3(object sender, EventArgs e) {
            LoadDocument(historyItems[2].Text, false);
        }

        private void OpenRecent4(object sender, EventArgs e) {
            LoadDocument(historyItems[3].Text, false);
        }

        private void OpenRecent5(object sender, EventArgs e) {
            LoadDocument(historyItems[4].Text, false);
        }

        private void LoadDebugInfo() {
            this.debugInfo = new DebugInfo();

            // On failure, live state is switched off and debugInfo set to null, so a failed object
            // is not kept.
            if (debugInfo.SetInfo()) {
                ShowLiveState = true;
                // Both grids are repainted so they pick up the new live state, on the UI thread:
                // the refresh thread also lands here, and Mono's invalidation is not thread-safe.
                this.BeginInvoke(new Action(() => {
                    ladderGrid.Invalidate();
                    WatchGrid.Invalidate();
                }));
                return;
            }

            ShowLiveState = false;
            debugInfo = null;
        }

        private void ClearCellTags() {
            foreach (DataGridViewRow row in ladderGrid.Rows) {
                foreach (DataGridViewCell cell in row.Cells) {
                    // Drops whatever per-cell data was attached to each ladder cell.
                    cell.Tag = null;
                }
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
