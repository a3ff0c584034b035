namespace jalrovio {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class FormLad : Form, FormLadEdit.IEditListener {

        private void UpdateHistoryMenu(object c, EventArgs o) {
            List<string> t = ProjectModel.AppSettings.History;
            for (int v = 0; v < 5; v++) {
                // Slots past the end of History, or holding blank entries, show placeholder text
                // and are disabled, so every one of the five items is always set.
                if (t != null && t.Count > v && !string.IsNullOrWhiteSpace(t[v])) {
                    historyItems[v].Text = t[v];
                    historyItems[v].Enabled = true;
                } else {
                    historyItems[v].Text = StringResources.StringTable.Gu3qIcD99n(4832);
                    historyItems[v].Enabled = false;
                }
            }
        }

        private void AddToHistory(string c) {
            if (!string.IsNullOrWhiteSpace(c)) {
                List<string> o = ProjectModel.AppSettings.History;
                // Removing any existing copy first keeps each path at most once, so reopening a
                // file moves it to the front instead of duplicating it.
                o.Remove(c);

                // Drops the oldest entry so the new path at the front still leaves five at most;
                // with five stored and a new path, entry five goes.
                if (o.Count >= 5) {
                    o.RemoveAt(4);
                }

                // A new list replaces History rather than inserting in place, so the settings see
                // an assignment.
                List<string> t = new List<string>();
                t.Add(c);
                t.AddRange(o);

                ProjectModel.AppSettings.History = t;
            }
        }

        private void ClearHistory(object c, EventArgs o) {
            if (MessageBox.Show(StringResources.StringTable.Gu3qIcD99n(4846), StringResources.StringTable.Gu3qIcD99n(948), MessageBoxButtons.YesNo) != DialogResult.Yes) {
                return;
            }

            ProjectModel.AppSettings.History = new List<string>();
        }

        private void OpenRecent1(object c, EventArgs o) {
            LoadDocument(historyItems[0].Text, false);
        }

        private void OpenRecent2(object c, EventArgs o) {
            LoadDocument(historyItems[1].Text, false);
        }

        private void OpenRecent3(object c, EventArgs o) {
            LoadDocument(historyItems[2].Text, false);
        }

        private void OpenRecent4(object c, EventArgs o) {
            LoadDocument(historyItems[3].Text, false);
        }

        private void OpenRecent5(object c, EventArgs o) {
            LoadDocument(historyItems[4].Text, false);
        }

        private void LoadDebugInfo() {
            this.debugInfo = new DebugInfo();

            // Live state is shown only when SetInfo succeeds; on failure debugInfo is reset to
            // null so no half-filled info stays around.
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
            foreach (DataGridViewRow v in ladderGrid.Rows) {
                foreach (DataGridViewCell z in v.Cells) {
                    z.Tag = null;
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
