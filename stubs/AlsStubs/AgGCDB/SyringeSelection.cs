// Stand-in for the consumables inventory's syringe picker (Agilent.Analytical.AgGCDB.SyringeSelection):
// a small modal dialog over the embedded inventory.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Agilent.Analytical.UIShared.Units;

namespace Agilent.Analytical.AgGCDB
{
    public static class SyringeSelection
    {
        /// <summary>
        /// Lets the user pick an inventory syringe. Cancel (or closing the dialog) leaves the syringe
        /// untouched. Otherwise the syringe becomes a new object that keeps the given Location and
        /// GCSerialNumber: Yes ("Install") and OK ("Install, keep configured volume") give the chosen
        /// inventory syringe, locked; None ("Use volume only") gives an unlocked syringe (Id 0) with
        /// the chosen row's volume.
        /// </summary>
        public static DialogResult InstallSyringeFromInventory(ref Syringe syringe)
        {
            List<Syringe> inventory = DBAccess.ReadInventory();
            DialogResult choice = DialogResult.Cancel;

            using (Form dialog = new Form())
            {
                dialog.Name = "SyringeSelectionDialog";
                dialog.Text = "Install syringe from inventory";
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.MinimizeBox = false;
                dialog.MaximizeBox = false;
                dialog.ShowInTaskbar = false;
                dialog.ClientSize = new Size(560, 200);

                Label prompt = new Label();
                prompt.Text = "Pick a syringe:";
                prompt.Location = new Point(12, 10);
                prompt.AutoSize = true;

                ListBox list = new ListBox();
                list.Name = "lstInventory";
                list.Location = new Point(12, 32);
                list.Size = new Size(536, 112);
                list.IntegralHeight = false;
                foreach (Syringe row in inventory)
                    list.Items.Add(string.Format("{0}    {1}    {2}",
                        VolumeUnits.FormatDisplay(row.Volume, true), row.PartNumber, row.Description));

                Button install = MakeButton("btnInstall", "Install", 12, 90);
                Button keepVolume = MakeButton("btnInstallKeepVolume", "Install, keep configured volume", 108, 220);
                Button volumeOnly = MakeButton("btnUseVolumeOnly", "Use volume only", 334, 120);
                Button cancel = MakeButton("btnCancel", "Cancel", 468, 80);
                // The result is kept apart from Form.DialogResult, because None would not close the form.
                install.Click += delegate { choice = DialogResult.Yes; dialog.Close(); };
                keepVolume.Click += delegate { choice = DialogResult.OK; dialog.Close(); };
                volumeOnly.Click += delegate { choice = DialogResult.None; dialog.Close(); };
                cancel.Click += delegate { choice = DialogResult.Cancel; dialog.Close(); };

                // The three choices need a row.
                install.Enabled = keepVolume.Enabled = volumeOnly.Enabled = false;
                list.SelectedIndexChanged += delegate
                {
                    install.Enabled = keepVolume.Enabled = volumeOnly.Enabled = list.SelectedIndex >= 0;
                };

                dialog.Controls.AddRange(new Control[] { prompt, list, install, keepVolume, volumeOnly, cancel });
                dialog.AcceptButton = install;
                dialog.CancelButton = cancel;
                dialog.ShowDialog();

                if (choice == DialogResult.Cancel)
                    return choice;

                Syringe chosen = inventory[list.SelectedIndex];
                Syringe result = new Syringe();
                result.Location = syringe.Location;
                result.GCSerialNumber = syringe.GCSerialNumber;
                result.Volume = chosen.Volume;
                if (choice != DialogResult.None)
                {
                    result.Id = chosen.Id;
                    result.PartNumber = chosen.PartNumber;
                    result.Description = chosen.Description;
                }
                syringe = result;
            }
            return choice;
        }

        private static Button MakeButton(string name, string text, int x, int width)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.Location = new Point(x, 156);
            button.Size = new Size(width, 30);
            return button;
        }
    }
}
