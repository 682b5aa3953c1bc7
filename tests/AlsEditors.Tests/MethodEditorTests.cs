/*
 * Drives the tray and tower method editors of an AlsHost built over the sample method. Each test
 * can alter the method before the host loads it, then checks what the editor shows. It then
 * changes controls as a user would, calls Save and checks the host's contextual method. The traced
 * values show the stored forms: injection volumes are a percent of the syringe, a negative overlap
 * delay means "before", and depth and dwell are scaled by 10 and 100. Tests that change a shared
 * setting restore it in a finally block.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Agilent.Analytical.AgGCDB;
using Agilent.Analytical.GC7890;
using Agilent.Analytical.GC7890.Als;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.WS7890.Client;
using AlsExample;
using Xunit;

namespace AlsEditors.Tests
{
    /// <summary>Jobs 6, 7 and 8: the tray method editors and the tower method editor, as AlsHost sets them up.</summary>
    public class MethodEditorTests
    {
        /// <summary>The host over the sample, with every setting these editors read set first.</summary>
        static AlsHost Host(bool sourcesInMethod, Action<GCContextualMethod> change)
        {
            // SourcesInMethod true shows the injection-source group, and false hides it and saves
            // an empty InjectorID, as the two plain-tray tests compare.
            TestSupport.Setting("SourcesInMethod", sourcesInMethod ? "true" : "false");
            TestSupport.Setting("HideOverlap", "false");
            TestSupport.Setting("DataSystemRecoverableErrors", "false");
            // Both towers start expanded, with the advanced button reading "<<"; the Advanced test
            // collapses the front one and puts this value back afterwards.
            MethodEditor.Settings.SetValue("FrontTower", true);
            MethodEditor.Settings.SetValue("BackTower", true);
            return TestSupport.Host(change);
        }

        /// <summary>
        /// Shorthand for TestSupport.Find, so each assertion fits on one line.
        /// </summary>
        static T F<T>(Control root, string name) where T : Control
        {
            return TestSupport.Find<T>(root, name);
        }

        [Fact]
        public void PlainTrayEditsOverlapSourceAndErrorAction()
        {
            using (AlsHost host = Host(true, TestSupport.PlainTray))
            {
                // PlainTray makes the host build the plain tray editor; with no change the
                // expanded one is built, as the later tests show.
                AlsTrayMethodEditorControl tray = Assert.IsType<AlsTrayMethodEditorControl>(host.TrayEditor);
                // The sample's delay is -2.5 (see the HideOverlap test): the minus sign selects
                // "before", the box shows 2.5 and the "after" box stays disabled.
                Assert.True(F<CheckBox>(tray, "checkEnableOverlappedInjection").Checked);
                Assert.True(F<RadioButton>(tray, "radioOverlapTimeBefore").Checked);
                Assert.Equal("2.5", F<TextBox>(tray, "textOverlapDelayBefore").Text);
                Assert.False(F<TextBox>(tray, "textOverlapDelayAfter").Enabled);
                ListBox sources = F<ListBox>(tray, "lstSources");
                Assert.True(F<GroupBox>(tray, "groupInjectionSources").Visible);
                // Items are compared through ToString, so the check holds whatever item type the
                // list stores.
                Assert.Equal(new[] { "Front Injector", "Back Injector", "External" }, sources.Items.Cast<object>().Select(i => i.ToString()));
                Assert.Equal(0, sources.SelectedIndex);
                ComboBox action = F<ComboBox>(tray, "cmbAlsAction");
                Assert.Equal("Skip", action.Text);

                // Switching to "after" swaps which delay box is enabled; the 3 typed next saves as
                // Delayed with a positive delay of 3.
                F<RadioButton>(tray, "radioOverlapTimeAfter").Checked = true;
                Assert.False(F<TextBox>(tray, "textOverlapDelayBefore").Enabled);
                TestSupport.Enter(F<TextBox>(tray, "textOverlapDelayAfter"), "3");
                // Index 1 (Back Injector) saves as the ID "GC_Back"; index 2 of the action list
                // saves as abort.
                sources.SelectedIndex = 1;
                action.SelectedIndex = 2;
                // Save writes the editors' values into host.GC.ContextualMethod; the printed text
                // is thrown away here.
                host.Save(TextWriter.Null);

                MethodSupplement s = host.GC.ContextualMethod.supplement;
                Assert.Equal(MethodSupplement.OverlappedInjectionMode.Delayed, s.overlappedInjectionMode);
                Assert.Equal(3.0, s.overlappedInjectionDelay);
                Assert.Equal("GC_Back", s.InjectorID);
                Assert.Equal(SequenceAction.abort, s.AlsErrorAction);
                AssertOffAfterOnStaysOff(host);
            }
        }

        /// <summary>A method with overlap off, shown after one with overlap on, is shown and saved off.</summary>
        static void AssertOffAfterOnStaysOff(AlsHost host)
        {
            // Setting the mode on the live method and re-running RefreshUI stands for loading a
            // new method into an editor that last showed overlap on; the checkbox must follow the
            // new method, and the save must not write the old mode back.
            host.GC.ContextualMethod.supplement.overlappedInjectionMode = MethodSupplement.OverlappedInjectionMode.Off;
            // Reflection finds RefreshUI on whichever tray editor the host built, since TrayEditor
            // is typed as GCComponentEditor and this helper serves both tray editors.
            host.TrayEditor.GetType().GetMethod("RefreshUI").Invoke(host.TrayEditor, null);
            Assert.False(F<CheckBox>(host.TrayEditor, "checkEnableOverlappedInjection").Checked);
            host.Save(TextWriter.Null);
            Assert.Equal(MethodSupplement.OverlappedInjectionMode.Off, host.GC.ContextualMethod.supplement.overlappedInjectionMode);
        }

        [Fact]
        public void PlainTrayOffDisablesOverlapAndNoSourcesHidesGroup()
        {
            // Sources off in the settings, overlap off and an abort action, so every default of
            // the previous test is turned over.
            using (AlsHost host = Host(false, m =>
            {
                TestSupport.PlainTray(m);
                m.supplement.overlappedInjectionMode = MethodSupplement.OverlappedInjectionMode.Off;
                m.supplement.AlsErrorAction = SequenceAction.abort;
            }))
            {
                GCComponentEditor tray = host.TrayEditor;
                Assert.False(F<CheckBox>(tray, "checkEnableOverlappedInjection").Checked);
                // With overlap off, every mode radio and both delay boxes are disabled; the
                // control name is passed as the failure message.
                foreach (string name in new[] { "radioOverlappedImmediate", "radioOverlapTimeBefore", "radioOverlapTimeAfter", "textOverlapDelayBefore", "textOverlapDelayAfter" })
                    Assert.False(F<Control>(tray, name).Enabled, name);
                Assert.True(F<RadioButton>(tray, "radioOverlappedImmediate").Checked);
                Assert.False(F<GroupBox>(tray, "groupInjectionSources").Visible);
                Assert.Equal("Abort", F<ComboBox>(tray, "cmbAlsAction").Text);
                host.Save(TextWriter.Null);

                MethodSupplement s = host.GC.ContextualMethod.supplement;
                Assert.Equal(MethodSupplement.OverlappedInjectionMode.Off, s.overlappedInjectionMode);
                // With sources off, the saved InjectorID is the empty string.
                Assert.Equal("", s.InjectorID);
                Assert.Equal(SequenceAction.abort, s.AlsErrorAction);

                // Enabling overlap starts from the preselected "immediate".
                F<CheckBox>(tray, "checkEnableOverlappedInjection").Checked = true;
                // The mode radios become enabled, but the "before" box stays disabled because
                // "immediate" is the selected mode.
                Assert.True(F<RadioButton>(tray, "radioOverlapTimeBefore").Enabled);
                Assert.False(F<TextBox>(tray, "textOverlapDelayBefore").Enabled);
                host.Save(TextWriter.Null);
                Assert.Equal(MethodSupplement.OverlappedInjectionMode.Immediate, s.overlappedInjectionMode);
            }
        }

        [Fact]
        public void HideOverlapHidesTheGroupOfBothTrayEditorsAndKeepsTheMode()
        {
            // Runs once with the plain tray and once with the sample's own tray (the expanded
            // editor), so both editors are checked against HideOverlap.
            foreach (Action<GCContextualMethod> tray in new Action<GCContextualMethod>[] { TestSupport.PlainTray, m => { } })
            {
                // The setting is switched on before the host is built and back off in finally, so
                // a failing assertion cannot leave it on for later tests.
                TestSupport.Setting("HideOverlap", "true");
                try
                {
                    using (AlsHost host = TestSupport.Host(tray))
                    {
                        GroupBox overlap = F<GroupBox>(host.TrayEditor, "groupOverlap");
                        Assert.False(overlap.Visible);
                        // The source group moves to the hidden overlap group's Left, taking its
                        // place.
                        Assert.Equal(overlap.Left, F<GroupBox>(host.TrayEditor, "groupInjectionSources").Left);
                        host.Save(TextWriter.Null);
                        // Hiding the group must not reset the mode: the sample's Delayed at -2.5
                        // survives the save.
                        Assert.Equal(MethodSupplement.OverlappedInjectionMode.Delayed, host.GC.ContextualMethod.supplement.overlappedInjectionMode);
                        Assert.Equal(-2.5, host.GC.ContextualMethod.supplement.overlappedInjectionDelay);
                    }
                }
                finally
                {
                    TestSupport.Setting("HideOverlap", "false");
                }
            }
        }

        [Fact]
        public void ExpandedTrayWritesBarcodeHeatingMixingAndOverlap()
        {
            using (AlsHost host = Host(true, m =>
            {
                // A positive delay of 3 loads as "after". The barcode reader is off, so the heater
                // fields load disabled despite their values.
                m.supplement.overlappedInjectionDelay = 3;
                m.method.Sampler.Tray.UseBarcodeReader = false;
                m.method.Sampler.Tray.BCRHeating = new ALSSampleBCRHeatingControl { Setpt = 30, Duration = 2 };
                m.method.Sampler.Tray.Mixing = new ALSSampleMixingControl { Cycles = 1, Time = 5, Speed = 500 };
            }))
            {
                AlsExpandedTrayMethodEditorControl tray = Assert.IsType<AlsExpandedTrayMethodEditorControl>(host.TrayEditor);
                Assert.True(F<RadioButton>(tray, "radioOverlapTimeAfter").Checked);
                Assert.Equal("3", F<TextBox>(tray, "textOverlapDelayAfter").Text);
                Assert.False(F<TextBox>(tray, "textOverlapDelayBefore").Enabled);
                Assert.Equal("30", F<SetpointAndActual>(tray, "spactBCHeater").Setpoint.ToString());
                // With the reader off, the heater time box is disabled although heating values are
                // present.
                Assert.False(F<TextBox>(tray, "textBCRTime").Enabled);

                // Choosing "immediate" disables the "after" delay box that was filled from the
                // method.
                F<RadioButton>(tray, "radioOverlappedImmediate").Checked = true;
                Assert.False(F<TextBox>(tray, "textOverlapDelayAfter").Enabled);
                F<CheckBox>(tray, "checkEnableBCR").Checked = true;
                F<CheckBox>(tray, "checkEnableBCRHeater").Checked = true;
                Assert.True(F<TextBox>(tray, "textBCRTime").Enabled);
                // The heater setpoint is typed into the only TextBox inside the SetpointAndActual
                // control, as a user would.
                TestSupport.Enter(TestSupport.All(F<SetpointAndActual>(tray, "spactBCHeater")).OfType<TextBox>().Single(), "40");
                TestSupport.Enter(F<TextBox>(tray, "textBCRTime"), "5");
                F<CheckBox>(tray, "checkEnableBCRMixing").Checked = true;
                TestSupport.Enter(F<TextBox>(tray, "textBCRMixCycles"), "3");
                TestSupport.Enter(F<TextBox>(tray, "textBCRMixTime"), "10");
                TestSupport.Enter(F<TextBox>(tray, "textBCRMixSpeed"), "1000");
                // ValidateChildren must succeed, so each typed value lies within the editor's
                // limits before Save reads it.
                Assert.True(tray.ValidateChildren());
                host.Save(TextWriter.Null);

                Assert.Equal(MethodSupplement.OverlappedInjectionMode.Immediate, host.GC.ContextualMethod.supplement.overlappedInjectionMode);
                // The saved tray reflects every change: reader on, heater enabled at 40 for 5, and
                // mixing enabled with 3 cycles, 10 time and 1000 speed.
                ALSTrayControl t = host.GC.ContextualMethod.method.Sampler.Tray;
                Assert.True(t.UseBarcodeReader);
                Assert.True(t.BCRHeating.Enable);
                Assert.Equal(40.0, t.BCRHeating.Setpt);
                Assert.Equal(5u, t.BCRHeating.Duration);
                Assert.True(t.Mixing.Enable);
                Assert.Equal(3, t.Mixing.Cycles);
                Assert.Equal(10u, t.Mixing.Time);
                Assert.Equal(1000, t.Mixing.Speed);
                AssertOffAfterOnStaysOff(host);
            }
        }

        [Fact]
        public void ExpandedTrayShowsHeaterActualOnlyWhenGiven()
        {
            // A null change keeps the sample method, which gives the expanded tray editor.
            using (AlsHost host = Host(true, null))
            {
                SetpointAndActual heater = F<SetpointAndActual>(host.TrayEditor, "spactBCHeater");
                Func<string[]> texts = () => TestSupport.All(heater).OfType<Label>().Select(l => l.Text).ToArray();
                // With Specified false the actual of 99 must not reach any label; with Specified
                // true, 45 must appear.
                host.TrayEditor.DistributeStatusInfo(Status(false, 99));
                Assert.DoesNotContain("99", texts());
                host.TrayEditor.DistributeStatusInfo(Status(true, 45));
                Assert.Contains("45", texts());
            }
        }

        /// <summary>
        /// Builds a status that carries only the ALS barcode-heater actual and its Specified flag.
        /// </summary>
        static StatusEx Status(bool specified, double actual)
        {
            return new StatusEx { status = new GCStatus { ALS = new ALSStatus { BarcodeHeaterActualSpecified = specified, BarcodeHeaterActual = actual } } };
        }

        [Fact]
        public void ExpandedTrayCreatesMissingObjectsAndLeavesTrayWithoutReader()
        {
            // With both objects removed from the method, the boxes load unchecked and the save is
            // expected to create both objects, disabled.
            using (AlsHost host = Host(true, m => { m.method.Sampler.Tray.BCRHeating = null; m.method.Sampler.Tray.Mixing = null; }))
            {
                Assert.False(F<CheckBox>(host.TrayEditor, "checkEnableBCRHeater").Checked);
                Assert.False(F<CheckBox>(host.TrayEditor, "checkEnableBCRMixing").Checked);
                host.Save(TextWriter.Null);
                ALSTrayControl t = host.GC.ContextualMethod.method.Sampler.Tray;
                Assert.False(t.BCRHeating.Enable);
                Assert.False(t.Mixing.Enable);
            }
            // Second host: the fixed configuration reports no barcode reader, so the barcode group
            // is disabled. The save leaves UseBarcodeReader as loaded (true) and BCRHeating null.
            using (AlsHost host = Host(true, m => { m.configuration.GCConfiguration.Fixed.ALS.Tray.BCRPresent = false; m.method.Sampler.Tray.BCRHeating = null; }))
            {
                Assert.False(F<GroupBox>(host.TrayEditor, "groupBarcode").Enabled);
                host.Save(TextWriter.Null);
                ALSTrayControl t = host.GC.ContextualMethod.method.Sampler.Tray;
                Assert.True(t.UseBarcodeReader);
                Assert.Null(t.BCRHeating);

                // The next method's tray has a reader: the group can be edited again.
                host.GC.ALS.AlsConfiguration.Tray.BCRPresent = true;
                ((AlsExpandedTrayMethodEditorControl)host.TrayEditor).RefreshUI();
                // RefreshUI re-reads the ALS configuration, so the group's Enabled follows the
                // tray now present, not the one first loaded.
                Assert.True(F<GroupBox>(host.TrayEditor, "groupBarcode").Enabled);
            }
        }

        [Fact]
        public void TowerShowsAndExtractsInjectorMethod()
        {
            // A sample volume of 20 on the 10 uL front syringe shows as "2 uL", which is 20 % of
            // 10.
            using (AlsHost host = Host(true, m => m.method.Sampler.FrontInjector.Sample[0].Volume = 20))
            {
                AlsTowerMethodEditorControl tower = host.FrontTower;
                Assert.Equal("Syringe size: 10 uL", F<TextBox>(tower, "txtDescribeSyringe").Text);
                Assert.Equal("2 uL", F<ComboBox>(tower, "comboInjectionVolume").Text);
                // The sample's wash volumes show as "Max"; after the save, PreWashA is expected to
                // hold 80.
                foreach (string name in new[] { "comboSolventAWashVolume", "comboSolventBWashVolume", "comboSampleWashVolume" })
                    Assert.Equal("Max", F<ComboBox>(tower, name).Text);
                Assert.True(F<RadioButton>(tower, "radioFastPlunger").Checked);
                Assert.False(F<CheckBox>(tower, "checkEnableSampleDepth").Checked);
                Assert.False(F<TextBox>(tower, "textSampleDepth").Enabled);

                // Entry 5 of the volume list saves as 50 (5 uL of 10). A depth of 1.5 saves as 15,
                // and the slow plunger writes speeds of 200, 20 and 200.
                TestSupport.Enter(F<TextBox>(tower, "textSolventPreWashA"), "3");
                F<ComboBox>(tower, "comboInjectionVolume").SelectedIndex = 5;
                F<CheckBox>(tower, "checkEnableSampleDepth").Checked = true;
                TestSupport.Enter(F<TextBox>(tower, "textSampleDepth"), "1.5");
                F<RadioButton>(tower, "radioSlowPlunger").Checked = true;
                host.Save(TextWriter.Null);

                ALSInjectorControl m = host.GC.ContextualMethod.method.Sampler.FrontInjector;
                Assert.Equal(3, m.PreWashA.Reps);
                Assert.Equal(50, m.Sample[0].Volume);
                Assert.Equal(15, m.Sample[0].DepthOffset);
                Assert.Equal(80, m.PreWashA.Volume);
                Assert.Equal(new[] { 200, 20, 200 }, new[] { m.PreWashA.DrawSpeed, m.PreWashA.DispenseSpeed, m.Injection.DispenseSpeed });
            }
        }

        [Fact]
        public void TowerLargeVolumeRepsSpeedsDwellAndWashVolumes()
        {
            using (AlsHost host = Host(true, null))
            {
                AlsTowerMethodEditorControl tower = host.BackTower;   // 25 uL, washes 50 %, 2 reps, slow
                // A 50 % wash on the 25 uL syringe shows as 12.5 and the 20 % sample as "5 uL";
                // the total is 5 uL × 2 reps = 10.
                Assert.Equal("12.5", F<ComboBox>(tower, "comboSolventAWashVolume").Text);
                Assert.Equal("5 uL", F<ComboBox>(tower, "comboInjectionVolume").Text);
                Assert.Equal("10", F<TextBox>(tower, "textTotalInjectionVolume").Text);
                Assert.True(F<TextBox>(tower, "textMultipleInjDelay").Enabled);
                Assert.True(F<RadioButton>(tower, "radioSlowPlunger").Checked);
                // The inject speed box is editable only with the variable plunger.
                Assert.False(F<TextBox>(tower, "textInjectSpeed").Enabled);

                // Dropping to 1 rep makes the total 5 × 1 = 5 and disables the delay between
                // injections.
                TestSupport.Enter(F<TextBox>(tower, "textLargeVolumeReps"), "1");
                Assert.Equal("5", F<TextBox>(tower, "textTotalInjectionVolume").Text);
                Assert.False(F<TextBox>(tower, "textMultipleInjDelay").Enabled);
                F<RadioButton>(tower, "radioVariablePlunger").Checked = true;
                Assert.True(F<TextBox>(tower, "textInjectSpeed").Enabled);
                TestSupport.Enter(F<TextBox>(tower, "textInjectSpeed"), "1500");
                Assert.True(tower.ValidateChildren());
                // A dwell time of 2 fails validation and 0.25 passes; 0.25 saves as 25.
                TestSupport.Enter(F<TextBox>(tower, "textPreInjectionDwellTime"), "2");
                Assert.False(tower.ValidateChildren());
                TestSupport.Enter(F<TextBox>(tower, "textPreInjectionDwellTime"), "0.25");
                Assert.True(tower.ValidateChildren());
                host.Save(TextWriter.Null);

                ALSInjectorControl m = host.GC.ContextualMethod.method.Sampler.BackInjector;
                Assert.Equal(1, m.Injection.LargeVolumeReps);
                // The delay box was disabled at 1 rep, yet its value is still expected in the
                // method as 5.
                Assert.Equal(5, m.Injection.LargeVolumeDelay);
                Assert.Equal(100, m.Injection.DispenseSpeed);
                Assert.Equal(25, m.Injection.PreInjectionDwellTime);
                Assert.Equal(new[] { 50, 50, 20 }, new[] { m.PreWashA.Volume, m.PostWashA.Volume, m.Sample[0].Volume });
            }
        }

        [Fact]
        public void SpotTowerSandwichSumsLayersAndWarnsPastThreeQuarters()
        {
            using (AlsHost host = Host(true, m =>
            {
                ALSInjectorInfo front = m.configuration.GCConfiguration.Fixed.ALS.FrontInjector;
                // A moving syringe carriage with a 100 uL syringe turns the front tower into the
                // spot form, where percent and uL match.
                front.SyringeCarriageSpecified = true;
                front.SyringeCarriage = SyringeCarriageEnum.Moving;
                m.configuration.GCConfiguration.Variable.ALS.FrontInjector.SyringeVolume = 100;
                m.method.Sampler.FrontInjector.Sample[1].Volume = 10;
            }))
            {
                AlsTowerMethodEditorControl tower = host.FrontTower;   // 100 uL, sample 10 %
                // The volume combo is hidden; the sample is entered as a percent instead.
                Assert.False(F<ComboBox>(tower, "comboInjectionVolume").Visible);
                Assert.Equal("10", F<TextBox>(tower, "txtInjPercent").Text);
                Assert.True(F<RadioButton>(tower, "radioStandardInj").Checked);
                Label used = F<Label>(tower, "lblCalculatedVol");

                // Sandwich 2 adds both layers and both air gaps. At first 10 + 10 = 20; with layer
                // 2 at 50 and gaps of 10 and 5, the sum is 10 + 50 + 10 + 5 = 75.
                F<RadioButton>(tower, "radioSandwichInj2").Checked = true;
                Assert.Equal("20 uL", used.Text);
                TestSupport.Enter(F<TextBox>(tower, "textLayer2Vol"), "50");
                TestSupport.Enter(F<TextBox>(tower, "textAirGap1"), "10");
                TestSupport.Enter(F<TextBox>(tower, "textAirGap2"), "5");
                Assert.Equal("75 uL", used.Text);
                // 75 is exactly three quarters of 100 and keeps its colour; gap 2 raised to 10
                // gives 80, which passes it and turns the label red.
                Assert.NotEqual(Color.Red, used.ForeColor);
                TestSupport.Enter(F<TextBox>(tower, "textAirGap2"), "10");
                Assert.Equal("80 uL", used.Text);
                Assert.Equal(Color.Red, used.ForeColor);
                host.Save(TextWriter.Null);

                ALSInjectorControl m = host.GC.ContextualMethod.method.Sampler.FrontInjector;
                // injmodeSpecified is set so the mode is written. Layer volumes go to Sample[0]
                // and Sample[1], and each air gap to the matching sample entry.
                Assert.True(m.injmodeSpecified);
                Assert.Equal(ALSInjModeEnum.SandwichInject2, m.injmode);
                Assert.Equal(new[] { 10, 50 }, new[] { m.Sample[0].Volume, m.Sample[1].Volume });
                Assert.Equal(new[] { 10, 10 }, new[] { m.Sample[0].Airgap, m.Sample[1].Airgap });
            }
        }

        [Fact]
        public void AdvancedButtonStateSurvivesIntoNewEditorWithSameTag()
        {
            try
            {
                using (AlsHost host = Host(true, null))
                {
                    Button advanced = F<Button>(host.FrontTower, "btnAdvanced");
                    Assert.Equal("<<", advanced.Text);
                    Assert.True(F<GroupBox>(host.FrontTower, "groupDwellTime").Visible);
                    // Clicking switches the button to ">>" and hides the advanced groups.
                    advanced.PerformClick();
                    Assert.Equal(">>", advanced.Text);
                    Assert.False(F<GroupBox>(host.FrontTower, "groupPlungerSpeed").Visible);
                }
                // A host built through TestSupport.Host still shows the front tower collapsed; the
                // back tower, never clicked, stays expanded.
                using (AlsHost host = TestSupport.Host())
                {
                    Assert.Equal(">>", F<Button>(host.FrontTower, "btnAdvanced").Text);
                    Assert.False(F<GroupBox>(host.FrontTower, "groupDwellTime").Visible);
                    Assert.Equal("<<", F<Button>(host.BackTower, "btnAdvanced").Text);
                }
            }
            finally
            {
                // Restores the value Host writes, so tests that build a host through
                // TestSupport.Host directly find the front tower expanded.
                MethodEditor.Settings.SetValue("FrontTower", true);
            }
        }

        [Fact]
        public void LockedSyringeGivesItsVolumeAndDescription()
        {
            using (AlsHost host = Host(true, null))
            {
                AlsTowerMethodEditorControl tower = host.FrontTower;   // configured 10 uL, sample 10 %
                // Stored 1-based, as the configuration editor stores it; told twice.
                host.GC.ALS.FrontSyringe = new Syringe { Id = 2, Volume = 25, PartNumber = "P-25", Description = "Gold 25 uL", Location = 1 };
                tower.ConsumablesChanged();
                tower.ConsumablesChanged();
                // RefreshUI redraws from the locked syringe: the description lists part number
                // with description, volume and location. The stored 10 % now reads 2.5 uL of 25.
                tower.RefreshUI();
                string description = F<TextBox>(tower, "txtDescribeSyringe").Text;
                Assert.Contains("P-25  Gold 25 uL", description);
                Assert.Contains("Volume: 25 uL", description);
                Assert.Contains("Location: front", description);
                Assert.Equal("2.5 uL", F<ComboBox>(tower, "comboInjectionVolume").Text);
                host.Save(TextWriter.Null);
                // The save keeps the stored percent at 10, so the locked syringe changes only what
                // is shown.
                Assert.Equal(10, host.GC.ContextualMethod.method.Sampler.FrontInjector.Sample[0].Volume);
            }
        }
    }
}
