/*
 * Collects the input files, the project settings and a unit of length, builds a ConvertRequest
 * from them, and passes it to ExternalModules.CreateProjectFile on a worker thread. The conversion
 * and the coordinate-data update both run through Task.Run, so the window keeps responding, and
 * each disables its own button while it runs. A cancel reaches the conversion through the shared
 * token source and also through NcmModule.Cancel.
 */
using ProjectFileConverter.Properties;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ProjectFileConverter
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// This is created anew for each conversion and is null before the first one. The Cancel
        /// button is enabled only between its creation and the end of that conversion.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;

        public MainForm()
        {
            InitializeComponent();
            // The list is a DropDownList holding m, ft and Usft, so index 0 starts on m and
            // UnitOfLength is never empty.
            cmbUnitOfLength.SelectedIndex = 0;
        }

        private void btnFiles_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Multiselect = true })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                foreach (var file in dialog.FileNames)
                {
                    // The label shows only the file name but keeps the full path, which later
                    // becomes an entry of TargetFiles.
                    var closeLabel = new CloseLabel(Path.GetFileName(file), file);
                    pnlFiles.Controls.Add(closeLabel);
                    closeLabel.Sort(pnlFiles);
                }
            }
        }

        private async void btnConvert_Click(object sender, EventArgs e)
        {
            string rpzFile;
            using (var dialog = new SaveFileDialog { Filter = "rpz|*.rpz" })
            {
                // Closing the save dialog without OK ends the click before any request or token is
                // made.
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                rpzFile = dialog.FileName;
            }

            // 作業フォルダは一時フォルダの下に変換ごとに作る
            var workDirectory = Path.Combine(Path.GetTempPath(), "ProjectFileConverter", Guid.NewGuid().ToString());
            // Every work path lies under a new GUID folder, so two conversions do not share a
            // folder. TargetFiles follows the order of the panel's controls.
            var request = new ConvertRequest
            {
                LogDirectory = Path.Combine(workDirectory, "Log"),
                TcOutputDirectory = Path.Combine(workDirectory, "TcOutput"),
                TcWorkingDirectory = Path.Combine(workDirectory, "TcWorking"),
                NcmOutputDirectory = Path.Combine(workDirectory, "NcmOutput"),
                NcmParameterFile = Path.Combine(workDirectory, "NcmParameter.xml"),
                NcmLogFile = Path.Combine(workDirectory, "Ncm.log"),
                RpzFile = rpzFile,
                TargetFiles = pnlFiles.Controls.OfType<CloseLabel>().Select(x => x.FilePath).ToList(),
                Project = new ProjectInfo
                {
                    ProjectName = txtProjectName.Text,
                    ProjectVersion = new NcmModule.MGProjectFileParameter().Common_file_version,
                    CoordinateSystem = txtCoordinateSystem.Text,
                    Region = txtRegion.Text,
                    Projection = txtProjection.Text,
                    Datum = txtDatum.Text,
                    Geoid = txtGeoid.Text,
                    UnitOfLength = cmbUnitOfLength.Text,
                },
            };

            cancellationTokenSource = new CancellationTokenSource();
            btnConvert.Enabled = false;
            btnCancel.Enabled = true;
            // After the await, the code runs on the UI thread again, so the buttons and MessageBox
            // can be used directly.
            var result = await Task.Run(() => new ExternalModules().CreateProjectFile(request, cancellationTokenSource));
            btnCancel.Enabled = false;
            btnConvert.Enabled = true;

            // When Details is null, only the message is shown.
            var details = result.Details ?? Enumerable.Empty<string>();
            MessageBox.Show(this, string.Join(Environment.NewLine, new[] { result.Message }.Concat(details)), Text);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The token reaches CreateProjectFile, and NcmModule.Cancel is called as well,
            // separately from the token.
            cancellationTokenSource.Cancel();
            NcmModule.Cancel();
        }

        private async void btnUpdate_Click(object sender, EventArgs e)
        {
            btnUpdate.Enabled = false;
            var updated = await Task.Run(() => new UpdateProjectionData().UpdateProjectionDatas());
            btnUpdate.Enabled = true;
            // The bool from UpdateProjectionDatas chooses the finish message or the error message.
            MessageBox.Show(this, updated ? Resources.msgUpdateProjectionInfoFinish : Resources.msgUpdateProjectionInfoError, Text);
        }
    }
}
