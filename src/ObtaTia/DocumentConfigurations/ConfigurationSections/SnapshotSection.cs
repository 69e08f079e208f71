using ObtaTia.ConfigurationItems;
using ObtaTia.DocumentLibrary.ConfigurationControls;

namespace ObtaTia.DocumentConfigurations.ConfigurationSections
{
    /// <summary>
    /// The page that chooses the snapshot a report shows, from the snapshots of the database that
    /// the Database page names. The snapshot report reads its choice under the page's node.
    /// </summary>
    public class SnapshotSection : ConfigurationSection
    {
        private readonly SnapshotConfig snapshot;

        public SnapshotSection()
        {
            Name = "ChooseSnapshotForReport";
            snapshot = new SnapshotConfig();
            snapshot.Name = "Snapshot";
            snapshot.ReceiveNotifications = true;
            snapshot.Location = new System.Drawing.Point(8, 8);
            snapshot.Width = 420;
            Controls.Add(snapshot);
        }
    }
}
