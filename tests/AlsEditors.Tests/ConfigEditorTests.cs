/*
 * Tests the ALS configuration panel and its tower and tray editors as AlsHost sets them up. Each
 * test builds a host from a sample method, which a modifier can change first. It then finds
 * controls by name, enters values as a user would, and calls Extract, Renew, ConsumablesChanged or
 * DistributeStatusInfo on the panel. Last, it checks the controls and the variable configuration.
 * The default sample gives a rover tray, and TestSupport.PlainTray changes it to the plain tray.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Agilent.Analytical.AgGCDB;
using Agilent.Analytical.GC7890;
using Agilent.Analytical.GC7890.Als;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.WS7890.Client;
using AlsExample;
using Xunit;

namespace AlsEditors.Tests
{
    /// <summary>Jobs 1-5: the ALS configuration panel with its tower and tray editors, as AlsHost sets them up.</summary>
    public class ConfigEditorTests
    {
        /// <summary>
        /// The fixed half of the ALS configuration, which the tests change before building a host
        /// to set what the instrument reports.
        /// </summary>
        static ALSInfo Fixed(GCContextualMethod m) => m.configuration.GCConfiguration.Fixed.ALS;

        /// <summary>
        /// Finds a control of type T by its name below root.
        /// </summary>
        static T F<T>(Control root, string name) where T : Control => TestSupport.Find<T>(root, name);

        /// <summary>The editors of the kind in the ALS configuration panel.</summary>
        static T[] In<T>(AlsHost host) => F<Control>(host.ConfigEditor, "pnlALSConfig").Controls.OfType<T>().ToArray();

        /// <summary>
        /// The tower editors in panel order, front first and back second.
        /// </summary>
        static AlsTowerConfigEditorControl[] Towers(AlsHost host) => In<AlsTowerConfigEditorControl>(host);

        /// <summary>The error mark that the quantity provider shows beside a bad entry.</summary>
        static bool Marked(Control box) => box.Parent.Controls.Cast<Control>().Any(c => c.GetType().Name == "ErrorWindow" && c.Visible);

        /// <summary>Picks the item as a user does, which raises SelectionChangeCommitted.</summary>
        static void Choose(ComboBox combo, ALSBarcodeSymEnum symbol)
        {
            // Setting SelectedIndex does not raise SelectionChangeCommitted, which the tray
            // editors listen to, so the protected method that raises it is invoked by reflection.
            combo.SelectedIndex = (int)symbol;
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(combo, new object[] { EventArgs.Empty });
        }

        /// <summary>Answers the inventory dialog: the row of the part number, then the button.</summary>
        static Action<Form> Pick(string partNumber, string button) => f =>
        {
            ListBox list = F<ListBox>(f, "lstInventory");
            // FindIndex gives -1 when no row contains the part number, which leaves nothing
            // selected.
            list.SelectedIndex = list.Items.Cast<object>().ToList().FindIndex(i => i.ToString().Contains(partNumber));
            TestSupport.Click(f, button);
        };

        static Action<Form> Answer(string button) => f => TestSupport.Click(f, button);

        /// <summary>
        /// The variable configuration that the editors' Extract writes into.
        /// </summary>
        static ALSVariableInfo V(AlsHost host) => host.GC.ALS.AlsVariableConfiguration;

        /// <summary>
        /// A status carrying only the chiller's actual value, with its Specified flag set so that
        /// the value counts.
        /// </summary>
        static StatusEx ChillerActual(double actual) =>
            new StatusEx { status = new GCStatus { ALS = new ALSStatus { TrayChillerActualSpecified = true, TrayChillerActual = actual } } };

        [Fact]
        public void Job1_PanelHoldsTowersAndPlainTrayAndExtractsTheirEdits()
        {
            using (AlsHost host = TestSupport.Host(TestSupport.PlainTray))
            {
                AlsTowerConfigEditorControl[] towers = Towers(host);
                Assert.Equal(2, towers.Length);
                AlsTrayConfigEditorControl tray = Assert.Single(In<AlsTrayConfigEditorControl>(host));
                Assert.Empty(In<AlsExpandedTrayConfigEditorControl>(host));
                Assert.False(F<Label>(host.ConfigEditor, "lblNoInjectorsInstalled").Visible);
                Assert.Equal("Front Injector", F<GroupBox>(towers[0], "InjGroupBox").Text);
                Assert.Equal("Back Injector", F<GroupBox>(towers[1], "InjGroupBox").Text);
                // In the sample, the front tower's wash mode is the second one.
                Assert.True(F<RadioButton>(towers[0], "WashMode2").Checked);
                int changes = 0;
                // Counts the panel's StateChanged, including changes passed on from its child
                // editors.
                host.ConfigEditor.StateChanged += delegate { changes++; };

                TestSupport.Enter(F<TextBox>(towers[0], "SyringeSize"), "25");
                F<RadioButton>(towers[0], "WashMode1").Checked = true;
                Choose(F<ComboBox>(tray, "cbo_BCROptions"), ALSBarcodeSymEnum.EAN8);
                // One Extract on the panel reaches both towers and the tray.
                host.ConfigEditor.Extract();

                Assert.True(changes > 0);
                ALSVariableInfo v = V(host);
                Assert.Equal(25, v.FrontInjector.SyringeVolume);
                Assert.Equal(InjectorSampleMode.singleWashDoubleReplicate, v.FrontInjector.SolventMode);
                // The back tower was not edited; 25 is its loaded value.
                Assert.Equal(25, v.BackInjector.SyringeVolume);
                Assert.Equal(ALSBarcodeSymEnum.EAN8, v.Tray.BarcodeReader.BCRSymbol);
            }
        }

        [Fact]
        public void Job1_NoticeShowsOnlyWhileNothingIsInstalled()
        {
            // Runs once without a tray and once with one.
            foreach (bool withTray in new[] { false, true })
            {
                GCContextualMethod m = TestSupport.Sample();
                TestSupport.PlainTray(m);
                Fixed(m).FrontInjector.Present = false;
                Fixed(m).BackInjector.Present = false;
                if (!withTray)
                {
                    // Removes both the fixed and the variable tray settings.
                    Fixed(m).Tray = null;
                    m.configuration.GCConfiguration.Variable.ALS.Tray = null;
                }
                // Set up as AlsHost sets up its panel.
                GasChromatograph gc = new GasChromatograph(m);
                AlsConfigEditorControl panel = new AlsConfigEditorControl();
                panel.theMethodEditor = new MethodEditor(gc);
                panel.GC = gc;
                using (TestSupport.Show(panel))
                {
                    // The notice shows only when neither a tower nor a tray is installed.
                    Assert.Equal(!withTray, F<Label>(panel, "lblNoInjectorsInstalled").Visible);
                    Assert.Equal(u18N.NO_INJECTORS, F<Label>(panel, "lblNoInjectorsInstalled").Text);
                    Assert.Empty(TestSupport.All(panel).OfType<AlsTowerConfigEditorControl>());
                    Assert.Equal(withTray ? 1 : 0, TestSupport.All(panel).OfType<AlsTrayConfigEditorControl>().Count());
                    if (!withTray)
                        continue;
                    // A tray that is not present is not installed either.
                    gc.ALS.AlsConfiguration.Tray.Present = false;
                    // After the GC is assigned again, the panel reflects the tray that is no
                    // longer present.
                    panel.GC = gc;
                    Assert.True(F<Label>(panel, "lblNoInjectorsInstalled").Visible);
                    Assert.Empty(TestSupport.All(panel).OfType<AlsTrayConfigEditorControl>());
                }
            }
        }

        [Fact]
        public void Job1_RenewReloadsTowersButKeepsTheEnteredVolume()
        {
            using (AlsHost host = TestSupport.Host())
            {
                AlsTowerConfigEditorControl front = Towers(host)[0];
                TestSupport.Enter(F<TextBox>(front, "SyringeSize"), "25");
                Fixed(host.GC.ContextualMethod).FrontInjector.Model = "Tower T2";
                V(host).FrontInjector.SolventMode = InjectorSampleMode.doubleWashQuadrupleReplicate;
                // Model, wash mode and volume change in the configuration after the user typed 25.
                V(host).FrontInjector.SyringeVolume = 50;

                host.ConfigEditor.Renew();

                Assert.Equal("Tower T2", F<Label>(front, "txtInjModel").Text);
                Assert.True(F<RadioButton>(front, "WashMode3").Checked);
                Assert.False(F<RadioButton>(front, "WashMode2").Checked);
                // Renew picks up the new model and wash mode, but the typed 25 survives instead of
                // the configured 50.
                Assert.Equal("25", F<TextBox>(front, "SyringeSize").Text);
            }
        }

        [Fact]
        public void Job2_SyringeVolumeIsCheckedAgainstTheTowersRange()
        {
            // The back tower is a spot tower (it reports its syringe carriage).
            using (AlsHost host = TestSupport.Host(m => Fixed(m).BackInjector.SyringeCarriageSpecified = true))
            {
                AlsTowerConfigEditorControl[] towers = Towers(host);
                TextBox standard = F<TextBox>(towers[0], "SyringeSize"), spot = F<TextBox>(towers[1], "SyringeSize");
                int changes = 0;
                towers[0].StateChanged += delegate { changes++; };

                // 600 is out of range for a standard tower; the entry is marked, validation fails
                // and StateChanged still fires.
                TestSupport.Enter(standard, "600");
                Assert.True(Marked(standard));
                Assert.False(towers[0].ValidateChildren());
                Assert.True(changes > 0);
                TestSupport.Enter(standard, "25");
                Assert.False(Marked(standard));
                Assert.True(towers[0].ValidateChildren());
                // 150 is also rejected for a standard tower, while the spot tower accepts 500, so
                // its range is wider.
                TestSupport.Enter(standard, "150");
                Assert.True(Marked(standard));
                TestSupport.Enter(spot, "500");
                Assert.False(Marked(spot));

                // Raising the minimum to 5 rejects 2 and accepts 5, so the lower bound is
                // inclusive.
                towers[0].SetMinimumSyringeSize(5);
                TestSupport.Enter(standard, "2");
                Assert.True(Marked(standard));
                TestSupport.Enter(standard, "5");
                Assert.False(Marked(standard));
            }
        }

        [Fact]
        public void Job2_SpotTowerOffersWashModesOnlyWhenCompatibleWithTray()
        {
            using (AlsHost host = TestSupport.Host(m =>
            {
                Fixed(m).FrontInjector.SyringeCarriageSpecified = true;
                Fixed(m).FrontInjector.CompatibleWithTray = false;
                Fixed(m).BackInjector.SyringeCarriageSpecified = true;
            }))
            {
                AlsTowerConfigEditorControl[] towers = Towers(host);
                // A spot tower not compatible with the tray has its wash-mode group disabled, with
                // WashMode1 shown checked.
                Assert.False(F<GroupBox>(towers[0], "SolventWashModeGroup").Enabled);
                Assert.True(F<RadioButton>(towers[0], "WashMode1").Checked);
                Assert.False(F<RadioButton>(towers[0], "WashMode2").Enabled);
                Assert.True(F<GroupBox>(towers[1], "SolventWashModeGroup").Enabled);
                // A compatible spot tower labels its second mode "A-A2,B-B2".
                Assert.Equal("A-A2,B-B2", F<RadioButton>(towers[1], "WashMode2").Text);
                F<RadioButton>(towers[1], "WashMode3").Checked = true;

                host.ConfigEditor.Extract();

                ALSVariableInfo v = V(host);
                // Although WashMode1 shows checked, the disabled front tower extracts
                // doubleWashDoubleReplicate.
                Assert.Equal(InjectorSampleMode.doubleWashDoubleReplicate, v.FrontInjector.SolventMode);
                Assert.Equal(InjectorSampleMode.doubleWashQuadrupleReplicate, v.BackInjector.SolventMode);
            }
        }

        [Fact]
        public void Job2_OtherModelsShowOneHeadingAndNoInstallButton()
        {
            using (AlsHost host = TestSupport.Host(m => m.configuration.GCConfiguration.Fixed.ModelNumber = "A7890B"))
            {
                AlsTowerConfigEditorControl front = Towers(host)[0];
                // On this model the heading is u18N.INJECTOR instead of the front or back text,
                // and the install controls are hidden.
                Assert.Equal(u18N.INJECTOR, F<GroupBox>(front, "InjGroupBox").Text);
                Assert.False(F<Button>(front, "btnInstallSyringe").Visible);
                Assert.False(F<TextBox>(front, "txtDescribeSyringe").Visible);
                // No syringe was ever read, so Extract takes the entered volume.
                TestSupport.Enter(F<TextBox>(front, "SyringeSize"), "50");
                host.ConfigEditor.Extract();
                Assert.Equal(50, V(host).FrontInjector.SyringeVolume);
            }
        }

        [Fact]
        public void Job3_InstallingAnInventorySyringeLocksTheTowersVolume()
        {
            using (AlsHost host = TestSupport.Host())
            {
                AlsTowerConfigEditorControl front = Towers(host)[0];
                Button install = F<Button>(front, "btnInstallSyringe");
                Assert.True(install.Visible);

                // Picks the 25 uL part in the inventory dialog, then answers Yes at the following
                // prompt; two dialogs in all.
                Assert.Equal(2, TestSupport.Answering(install.PerformClick, Pick("SYR-0025-F", "btnInstall"), Answer("Yes")));

                Assert.Contains("SYR-0025-F", F<TextBox>(front, "txtDescribeSyringe").Text);
                Assert.Equal("25", F<TextBox>(front, "SyringeSize").Text);
                // The volume field is disabled once a syringe is locked to the tower.
                Assert.False(F<TextBox>(front, "SyringeSize").Enabled);
                Syringe syringe = host.GC.ALS.FrontSyringe;
                Assert.Equal(25, syringe.Volume);
                // The front tower's syringe takes location 1; the back tower's, below, takes 2.
                Assert.Equal(1, syringe.Location);
                Assert.Equal("US00000001", syringe.GCSerialNumber);
                host.ConfigEditor.Extract();
                Assert.Equal(25, V(host).FrontInjector.SyringeVolume);
            }
        }

        [Fact]
        public void Job3_DialogChoicesCancelNoVolumeOnlyAndKeepVolume()
        {
            using (AlsHost host = TestSupport.Host())
            {
                AlsTowerConfigEditorControl[] towers = Towers(host);
                Button install = F<Button>(towers[0], "btnInstallSyringe");
                TextBox size = F<TextBox>(towers[0], "SyringeSize");
                // The untouched state: the sample's 10 uL, an editable field, no description and
                // an unlocked syringe.
                Action unchanged = delegate
                {
                    Assert.Equal("10", size.Text);
                    Assert.True(size.Enabled);
                    Assert.Equal("", F<TextBox>(towers[0], "txtDescribeSyringe").Text);
                    Assert.True(AlsComponent.IsGCSyringeUnlocked(host.GC.ALS.FrontSyringe));
                };

                // Cancel ends after the single inventory dialog.
                Assert.Equal(1, TestSupport.Answering(install.PerformClick, Answer("btnCancel")));
                unchanged();
                // Answering No at the confirmation leaves everything as it was.
                Assert.Equal(2, TestSupport.Answering(install.PerformClick, Pick("SYR-0025-F", "btnInstall"), Answer("No")));
                unchanged();

                // Volume only: no confirmation, the volume is taken and stays editable.
                Assert.Equal(1, TestSupport.Answering(install.PerformClick, Pick("SYR-0005-F", "btnUseVolumeOnly")));
                Assert.Equal("5", size.Text);
                Assert.True(size.Enabled);
                Assert.True(AlsComponent.IsGCSyringeUnlocked(host.GC.ALS.FrontSyringe));

                // Keep volume, on the back tower: the syringe takes the tower's 25 uL.
                Button installBack = F<Button>(towers[1], "btnInstallSyringe");
                Assert.Equal(2, TestSupport.Answering(installBack.PerformClick, Pick("SYR-0100-F", "btnInstallKeepVolume"), Answer("Yes")));
                Assert.Equal("25", F<TextBox>(towers[1], "SyringeSize").Text);
                Assert.Contains("SYR-0100-F", F<TextBox>(towers[1], "txtDescribeSyringe").Text);
                Assert.Equal(25, host.GC.ALS.BackSyringe.Volume);
                Assert.Equal(2, host.GC.ALS.BackSyringe.Location);
            }
        }

        [Fact]
        public void Job3_LockedSyringeShowsItsDescriptionAndWarnsWhenReplaced()
        {
            using (AlsHost host = TestSupport.Host())
            {
                AlsTowerConfigEditorControl[] towers = Towers(host);
                host.GC.ALS.FrontSyringe = new Syringe { Id = 3, PartNumber = "SYR-0025-F", Volume = 25 };
                host.GC.ALS.BackSyringe = new Syringe { Id = 3, PartNumber = "SYR-0025-F", Volume = 25 };

                // Tells the towers that the syringes in the GC changed.
                host.ConfigEditor.ConsumablesChanged();

                string warning = string.Format(i18N.FMT_WarnSyringeReplaced, Environment.NewLine);
                TextBox front = F<TextBox>(towers[0], "txtDescribeSyringe"), back = F<TextBox>(towers[1], "txtDescribeSyringe");
                Assert.True(front.Visible);
                Assert.Contains("SYR-0025-F", front.Text);
                // Only the front description ends with the replaced warning; the back one, given
                // an equal syringe, has none.
                Assert.EndsWith(warning, front.Text);
                // While a locked syringe is described, the volume field is hidden.
                Assert.False(F<TextBox>(towers[0], "SyringeSize").Visible);
                Assert.Contains("SYR-0025-F", back.Text);
                Assert.DoesNotContain(warning, back.Text);

                host.ConfigEditor.Extract();
                Assert.Equal(25, V(host).FrontInjector.SyringeVolume);
            }
        }

        [Fact]
        public void Job4_RoverTrayEditsBarcodeAndChillerAndShowsTheChillerActual()
        {
            using (AlsHost host = TestSupport.Host())
            {
                AlsExpandedTrayConfigEditorControl tray = Assert.Single(In<AlsExpandedTrayConfigEditorControl>(host));
                Assert.Empty(In<AlsTrayConfigEditorControl>(host));
                SetpointAndActual chiller = F<SetpointAndActual>(tray, "spactChiller");
                TextBox setpoint = chiller.Controls.OfType<TextBox>().Single();
                TextBox band = F<TextBox>(tray, "txtReadyRange");
                // The sample's chiller setpoint is 10, its band is 2 and its symbology is Code128.
                Assert.Equal("10", setpoint.Text);
                Assert.Equal("2", band.Text);
                Assert.Equal(i18N.BCR_C128, F<ComboBox>(tray, "cbo_BCROptions").Text);

                TestSupport.Enter(setpoint, "20");
                TestSupport.Enter(band, "5");
                Choose(F<ComboBox>(tray, "cbo_BCROptions"), ALSBarcodeSymEnum.Code39);
                Assert.True(tray.ValidateChildren());
                host.ConfigEditor.Extract();

                ALSVariableInfoTray v = V(host).Tray;
                Assert.Equal(20, v.TrayChiller.TargetTemp);
                Assert.Equal(5, v.TrayChiller.ErrorBand);
                // The chiller stays enabled because its check box was left on.
                Assert.Equal(OnOffState.On, v.TrayChiller.Enable);
                Assert.Equal(ALSBarcodeSymEnum.Code39, v.BarcodeReader.BCRSymbol);

                // No actual value is shown before status arrives.
                Assert.DoesNotContain(chiller.Controls.OfType<Label>(), l => l.Text == "0");
                host.ConfigEditor.DistributeStatusInfo(ChillerActual(12));
                Assert.Contains(chiller.Controls.OfType<Label>(), l => l.Text == "12");
                host.ConfigEditor.DistributeStatusInfo(ChillerActual(250));
                // An actual of 250 leaves the label at 12.
                Assert.Contains(chiller.Controls.OfType<Label>(), l => l.Text == "12");
            }
        }

        [Fact]
        public void Job4_ChillerSetpointRangeAndEnable()
        {
            using (AlsHost host = TestSupport.Host())
            {
                AlsExpandedTrayConfigEditorControl tray = In<AlsExpandedTrayConfigEditorControl>(host).Single();
                SetpointAndActual chiller = F<SetpointAndActual>(tray, "spactChiller");
                // The designer allows up to 400; the editor narrows it to 60.
                TestSupport.Enter(chiller.Controls.OfType<TextBox>().Single(), "70");
                Assert.False(tray.ValidateChildren());

                // Clearing the check box disables both the setpoint and the band, and Extract
                // writes Off.
                F<CheckBox>(tray, "chkReadyEnabled").Checked = false;
                Assert.False(chiller.Enabled);
                Assert.False(F<TextBox>(tray, "txtReadyRange").Enabled);
                host.ConfigEditor.Extract();
                Assert.Equal(OnOffState.Off, V(host).Tray.TrayChiller.Enable);
            }
        }

        [Fact]
        public void Job5_PlainTrayShowsAndEditsTheBarcodeReaderOnlyWhenPresent()
        {
            using (AlsHost host = TestSupport.Host(TestSupport.PlainTray))
            {
                AlsTrayConfigEditorControl tray = In<AlsTrayConfigEditorControl>(host).Single();
                // Model and firmware come from the sample's fixed tray information.
                Assert.Equal("Tray T1", F<Label>(tray, "txtModel").Text);
                Assert.Equal("1.4.2", F<Label>(tray, "txtFirmwareRev").Text);
                Assert.Equal(i18N.BCR_C128, F<ComboBox>(tray, "cbo_BCROptions").Text);
                CheckBox checksum = F<CheckBox>(tray, "chkEnableBarcodeChecksum");
                Assert.True(checksum.Checked);
                int changes = 0;
                tray.StateChanged += delegate { changes++; };

                // Setting Checked raises CheckedChanged, unlike setting a combo index.
                checksum.Checked = false;
                host.ConfigEditor.Extract();

                // Exactly one change, from the checkbox, and the symbol stays Code128.
                Assert.Equal(1, changes);
                Assert.Equal(OnOffState.Off, V(host).Tray.BarcodeReader.EnableChecksum);
                Assert.Equal(ALSBarcodeSymEnum.Code128, V(host).Tray.BarcodeReader.BCRSymbol);
            }
            using (AlsHost host = TestSupport.Host(m => { TestSupport.PlainTray(m); Fixed(m).Tray.BCRPresent = false; }))
            {
                AlsTrayConfigEditorControl tray = In<AlsTrayConfigEditorControl>(host).Single();
                Assert.False(F<GroupBox>(tray, "grpBCROptions").Enabled);
                host.ConfigEditor.Extract();
                ALSBarcodeReaderInfo reader = V(host).Tray.BarcodeReader;
                // Without a reader, Extract leaves the stored Code128 and On untouched.
                Assert.Equal(ALSBarcodeSymEnum.Code128, reader.BCRSymbol);
                Assert.Equal(OnOffState.On, reader.EnableChecksum);
            }
        }
    }
}
