/*
 * Runs an endless refresh loop for a three-phase measurement window, meant to live on its own
 * background thread. Each pass takes three synchronous steps. First, a UI-thread pass redraws the
 * waveform and harmonics tabs from arrays the form already holds. Next, ReadDeviceData is called
 * off the UI thread. Last, a second UI-thread pass turns the raw measurements, counterWords and
 * energyRegisters arrays into scaled values, unit labels, panels, gauges, dials, bars and fields.
 * Raw readings are multiplied by the shared voltageRatio and currentRatio fields. Most drawing is
 * gated on the selected tab, matched by name against strings from StringTable.
 */
using System;
using LicenseGuard;

namespace Dashboard2 {
    public partial class MainForm : System.Windows.Forms.Form {
        /// <summary>
        /// Never returns: the while loop has no exit. Each pass blocks on two Control.Invoke calls,
        /// so it must be started on a thread other than the UI thread. On the UI thread, neither
        /// the loop nor the message pump could make progress. There is no delay between passes, so
        /// the refresh rate is set only by how long ReadDeviceData and the two UI-thread delegates
        /// take.
        /// </summary>
        public void UpdateDisplay() {
            // Lowers the priority of the calling thread only, so the polling loop yields to other
            // threads between passes. The bodies passed to Invoke still run on the UI thread at
            // that thread's own priority.
            System.Threading.Thread.CurrentThread.Priority = System.Threading.ThreadPriority.Lowest;
            // One iteration is one full refresh. A UI pass over the display-only tabs comes first,
            // then the device read, then the UI pass that consumes the freshly shared arrays. The
            // order matters because the second delegate reads measurements and the other arrays
            // right after ReadDeviceData returns.
            while (true) {
                // Invoke is synchronous: the worker thread waits here until the UI thread has run
                // the whole delegate. All control reads (SelectedTab, Checked, Size, Value) and
                // all drawing below therefore happen on the UI thread, and ReadDeviceData cannot
                // start until this block finishes.
                this.Invoke((System.Windows.Forms.MethodInvoker)delegate {
                // The waveform work runs only while the tab whose Name equals
                // StringTable.Get(121036) is selected. Visibility flags are refreshed and traces
                // recomputed only then, so the arrays keep their last values while another tab is
                // shown.
                if (mainTabControl.SelectedTab.Name == StringTable.Get(121036)) {
                    // Each voltage checkbox is copied into voltageTraceVisible, which is indexed
                    // by phase: 0, 1 and 2 for L1, L2 and L3. The if/else pair writes both states,
                    // so unticking a box clears its flag on the next pass instead of leaving it
                    // set.
                    if (showVoltageL1Check.Checked) {
                        voltageTraceVisible[0] = true;
                    } else {
                        voltageTraceVisible[0] = false;
                    }
                    if (showVoltageL2Check.Checked) {
                        voltageTraceVisible[1] = true;
                    } else {
                        voltageTraceVisible[1] = false;
                    }
                    if (showVoltageL3Check.Checked) {
                        voltageTraceVisible[2] = true;
                    } else {
                        voltageTraceVisible[2] = false;
                    }
                    // The current checkboxes feed currentTraceVisible with the same phase
                    // indexing, 0 to 2. These flags are passed to both ComputeWaveform and
                    // DrawWaveform for the current traces, so they decide which current phases are
                    // built and drawn.
                    if (showCurrentL1Check.Checked) {
                        currentTraceVisible[0] = true;
                    } else {
                        currentTraceVisible[0] = false;
                    }
                    if (showCurrentL2Check.Checked) {
                        currentTraceVisible[1] = true;
                    } else {
                        currentTraceVisible[1] = false;
                    }
                    if (showCurrentL3Check.Checked) {
                        currentTraceVisible[2] = true;
                    } else {
                        currentTraceVisible[2] = false;
                    }
                    // The zoom bar position is scaled by 0.1 before use: a bar Value of 10 gives
                    // 1.0 and a Value of 25 gives 2.5. The waveform panel size and the constant 5
                    // are passed along. The computed output goes into voltageWaveformBounds and
                    // voltageWaveformPoints, which DrawWaveform and DrawWaveformGrid read next.
                    ComputeWaveform(voltageWaveform, voltageZoomBar.Value * 0.1, waveformPanel.Size.Width, waveformPanel.Size.Height, 5, voltageTraceVisible, voltageWaveformBounds, voltageWaveformPoints);
                    // Draws the voltage traces from the points just computed, using
                    // voltageWaveformPens and voltageWaveformPaths and filtered by
                    // voltageTraceVisible. It must follow its ComputeWaveform call in the same
                    // pass or it would draw the previous pass's points. The current call below
                    // passes false where this one passes true.
                    DrawWaveform(voltageWaveformPens, voltageWaveformPoints, voltageWaveformPaths, voltageTraceVisible, true, waveformGraphics);
                    // The current zoom is scaled by 0.1 and then by 3/4. A bar Value of 10
                    // therefore gives 10 × 0.1 × 0.75 = 0.75, against 1.0 for the same voltage bar
                    // position. Results land in currentWaveformBounds and currentWaveformPoints.
                    ComputeWaveform(currentWaveform, currentZoomBar.Value * 0.1 * 3d / 4d, waveformPanel.Size.Width, waveformPanel.Size.Height, 5, currentTraceVisible, currentWaveformBounds, currentWaveformPoints);
                    // Draws the current traces onto the same waveformGraphics surface as the
                    // voltage traces, after them in call order, using the current pens, paths and
                    // visibility flags.
                    DrawWaveform(currentWaveformPens, currentWaveformPoints, currentWaveformPaths, currentTraceVisible, false, waveformGraphics);
                    // The grid comes last and takes both the voltage and the current bounds filled
                    // in by the two ComputeWaveform calls above. It needs both computations
                    // finished first so that the grid matches this pass's scaling.
                    DrawWaveformGrid(waveformPanel.Size.Width, waveformPanel.Size.Height, voltageWaveformBounds, currentWaveformBounds, 5, waveformGraphics);
                }
                // The harmonics work runs only while the tab named by StringTable.Get(121078) is
                // selected. Otherwise the else branch at the end clears harmonicsUpdated.
                if (mainTabControl.SelectedTab.Name == StringTable.Get(121078)) {
                    // The header labels show element [phase, 0] of voltageHarmonics after a prefix
                    // string. The harmonic arrays are indexed [phase, order], with phase 0 to 2
                    // and order 0 to 15, as the label updates below use.
                    voltageHeaderL1Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[0, 0]);
                    voltageHeaderL2Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[1, 0]);
                    voltageHeaderL3Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[2, 0]);
                    // Same as the voltage headers, but the current headers read
                    // currentHarmonics[phase, 0] and use the prefix StringTable.Get(71016).
                    currentHeaderL1Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[0, 0]);
                    currentHeaderL2Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[1, 0]);
                    currentHeaderL3Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[2, 0]);
                    // Highlights the row for selectedHarmonic, which runs from 0 to 15. Each case
                    // grays the selected row and whitens only its two neighbours, with 0 and 15
                    // treated as adjacent. This keeps the highlight right while the selection
                    // moves one step at a time. For example, moving from 4 to 5 runs case 5, which
                    // whitens rows 4 and 6 and grays row 5. A value outside 0 to 15 matches no
                    // case and changes no colours.
                    switch (selectedHarmonic) {
                        // Order 0: row 15 is whitened as the lower neighbour, because the
                        // selection wraps from 15 back to 0.
                        case 0:
                            harmonicU15L1Label.BackColor = System.Drawing.Color.White;
                            harmonicU15L2Label.BackColor = System.Drawing.Color.White;
                            harmonicU15L3Label.BackColor = System.Drawing.Color.White;
                            harmonicI15L1Label.BackColor = System.Drawing.Color.White;
                            harmonicI15L2Label.BackColor = System.Drawing.Color.White;
                            harmonicI15L3Label.BackColor = System.Drawing.Color.White;
                            if (voltageHarmonicsRadio.Checked) {
                                harmonicU0L1Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicU0L2Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicU0L3Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI0L1Label.BackColor = System.Drawing.Color.White;
                                harmonicI0L2Label.BackColor = System.Drawing.Color.White;
                                harmonicI0L3Label.BackColor = System.Drawing.Color.White;
                            } else {
                                harmonicU0L1Label.BackColor = System.Drawing.Color.White;
                                harmonicU0L2Label.BackColor = System.Drawing.Color.White;
                                harmonicU0L3Label.BackColor = System.Drawing.Color.White;
                                harmonicI0L1Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI0L2Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI0L3Label.BackColor = System.Drawing.Color.LightGray;
                            }
                            // Row 1 is the upper neighbour of order 0, so it is whitened in case
                            // the selection just stepped down from 1.
                            harmonicU1L1Label.BackColor = System.Drawing.Color.White;
                            harmonicU1L2Label.BackColor = System.Drawing.Color.White;
                            harmonicU1L3Label.BackColor = System.Drawing.Color.White;
                            harmonicI1L1Label.BackColor = System.Drawing.Color.White;
                            harmonicI1L2Label.BackColor = System.Drawing.Color.White;
                            harmonicI1L3Label.BackColor = System.Drawing.Color.White;
                            break;
                        // Order 1: row 0 below and row 2 above are whitened, and row 1 is grayed
                        // in the voltage or current block.
                        case 1:
                            harmonicU0L1Label.BackColor = System.Drawing.Color.White;
                            harmonicU0L2Label.BackColor = System.Drawing.Color.White;
                            harmonicU0L3Label.BackColor = System.Drawing.Color.White;
                            harmonicI0L1Label.BackColor = System.Drawing.Color.White;
                            harmonicI0L2Label.BackColor = System.Drawing.Color.White;
                            harmonicI0L3Label.BackColor = System.Drawing.Color.White;
                            if (voltageHarmonicsRadio.Checked) {
                                harmonicU1L1Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicU1L2Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicU1L3Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI1L1Label.BackColor = System.Drawing.Color.White;
                                harmonicI1L2Label.BackColor = System.Drawing.Color.White;
                                harmonicI1L3Label.BackColor = System.Drawing.Color.White;
                            } else {
                                harmonicU1L1Label.BackColor = System.Drawing.Color.White;
                                harmonicU1L2Label.BackColor = System.Drawing.Color.White;
                                harmonicU1L3Label.BackColor = System.Drawing.Color.White;
                                harmonicI1L1Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI1L2Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI1L3Label.BackColor = System.Drawing.Color.LightGray;
                            }
                            // Row 2 is cleared here so that stepping down from 2 to 1 leaves no
                            // stale gray in row 2.
                            harmonicU2L1Label.BackColor = System.Drawing.Color.White;
                            harmonicU2L2Label.BackColor = System.Drawing.Color.White;
                            harmonicU2L3Label.BackColor = System.Drawing.Color.White;
                            harmonicI2L1Label.BackColor = System.Drawing.Color.White;
                            harmonicI2L2Label.BackColor = System.Drawing.Color.White;
                            harmonicI2L3Label.BackColor = System.Drawing.Color.White;
                            break;
                        // Order 2: rows 1 and 3 are whitened and row 2 takes the highlight,
                        // following the same neighbour pattern.
                        case 2:
                            harmonicU1L1Label.BackColor = System.Drawing.Color.White;
                            harmonicU1L2Label.BackColor = System.Drawing.Color.White;
                            harmonicU1L3Label.BackColor = System.Drawing.Color.White;
                            harmonicI1L1Label.BackColor = System.Drawing.Color.White;
                            harmonicI1L2Label.BackColor = System.Drawing.Color.White;
                            harmonicI1L3Label.BackColor = System.Drawing.Color.White;
                            if (voltageHarmonicsRadio.Checked) {
                                harmonicU2L1Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicU2L2Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicU2L3Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI2L1Label.BackColor = System.Drawing.Color.White;
                                harmonicI2L2Label.BackColor = System.Drawing.Color.White;
                                harmonicI2L3Label.BackColor = System.Drawing.Color.White;
                            } else {
                                harmonicU2L1Label.BackColor = System.Drawing.Color.White;
                                harmonicU2L2Label.BackColor = System.Drawing.Color.White;
                                harmonicU2L3Label.BackColor = System.Drawing.Color.White;
                                harmonicI2L1Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI2L2Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI2L3Label.BackColor = System.Drawing.Color.LightGray;
                            }
                            harmonicU3L1Label.BackColor = System.Drawing.Color.White;
                            harmonicU3L2Label.BackColor = System.Drawing.Color.White;
                            harmonicU3L3Label.BackColor = System.Drawing.Color.White;
                            harmonicI3L1Label.BackColor = System.Drawing.Color.White;
                            harmonicI3L2Label.BackColor = System.Drawing.Color.White;
                            harmonicI3L3Label.BackColor = System.Drawing.Color.White;
                            break;
                        // Order 3: clears rows 2 and 4 around the grayed row 3.
                        case 3:
                            harmonicU2L1Label.BackColor = System.Drawing.Color.White;
                            harmonicU2L2Label.BackColor = System.Drawing.Color.White;
                            harmonicU2L3Label.BackColor = System.Drawing.Color.White;
                            harmonicI2L1Label.BackColor = System.Drawing.Color.White;
                            harmonicI2L2Label.BackColor = System.Drawing.Color.White;
                            harmonicI2L3Label.BackColor = System.Drawing.Color.White;
                            if (voltageHarmonicsRadio.Checked) {
                                harmonicU3L1Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicU3L2Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicU3L3Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI3L1Label.BackColor = System.Drawing.Color.White;
                                harmonicI3L2Label.BackColor = System.Drawing.Color.White;
                                harmonicI3L3Label.BackColor = System.Drawing.Color.White;
                            } else {
                                harmonicU3L1Label.BackColor = System.Drawing.Color.White;
                                harmonicU3L2Label.BackColor = System.Drawing.Color.White;
                                harmonicU3L3Label.BackColor = System.Drawing.Color.White;
                                harmonicI3L1Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI3L2Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI3L3Label.BackColor = System.Drawing.Color.LightGray;
                            }
                            harmonicU4L1Label.BackColor = System.Drawing.Color.White;
                            harmonicU4L2Label.BackColor = System.Drawing.Color.White;
                            harmonicU4L3Label.BackColor = System.Drawing.Color.White;
                            harmonicI4L1Label.BackColor = System.Drawing.Color.White;
                            harmonicI4L2Label.BackColor = System.Drawing.Color.White;
                            harmonicI4L3Label.BackColor = System.Drawing.Color.White;
                            break;
                        // Order 4: clears rows 3 and 5 around the grayed row 4.
                        case 4:
                            harmonicU3L1Label.BackColor = System.Drawing.Color.White;
                            harmonicU3L2Label.BackColor = System.Drawing.Color.White;
                            harmonicU3L3Label.BackColor = System.Drawing.Color.White;
                            harmonicI3L1Label.BackColor = System.Drawing.Color.White;
                            harmonicI3L2Label.BackColor = System.Drawing.Color.White;
                            harmonicI3L3Label.BackColor = System.Drawing.Color.White;
                            if (voltageHarmonicsRadio.Checked) {
                                harmonicU4L1Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicU4L2Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicU4L3Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI4L1Label.BackColor = System.Drawing.Color.White;
                                harmonicI4L2Label.BackColor = System.Drawing.Color.White;
                                harmonicI4L3Label.BackColor = System.Drawing.Color.White;
                            } else {
                                harmonicU4L1Label.BackColor = System.Drawing.Color.White;
                                harmonicU4L2Label.BackColor = System.Drawing.Color.White;
                                harmonicU4L3Label.BackColor = System.Drawing.Color.White;
                                harmonicI4L1Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI4L2Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI4L3Label.BackColor = System.Drawing.Color.LightGray;
                            }
                            harmonicU5L1Label.BackColor = System.Drawing.Color.White;
                            harmonicU5L2Label.BackColor = System.Drawing.Color.White;
                            harmonicU5L3Label.BackColor = System.Drawing.Color.White;
                            harmonicI5L1Label.BackColor = System.Drawing.Color.White;
                            harmonicI5L2Label.BackColor = System.Drawing.Color.White;
                            harmonicI5L3Label.BackColor = System.Drawing.Color.White;
                            break;
                        // Order 5: clears rows 4 and 6 around the grayed row 5.
                        case 5:
                            harmonicU4L1Label.BackColor = System.Drawing.Color.White;
                            harmonicU4L2Label.BackColor = System.Drawing.Color.White;
                            harmonicU4L3Label.BackColor = System.Drawing.Color.White;
                            harmonicI4L1Label.BackColor = System.Drawing.Color.White;
                            harmonicI4L2Label.BackColor = System.Drawing.Color.White;
                            harmonicI4L3Label.BackColor = System.Drawing.Color.White;
                            if (voltageHarmonicsRadio.Checked) {
                                harmonicU5L1Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicU5L2Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicU5L3Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI5L1Label.BackColor = System.Drawing.Color.White;
                                harmonicI5L2Label.BackColor = System.Drawing.Color.White;
                                harmonicI5L3Label.BackColor = System.Drawing.Color.White;
                            } else {
                                harmonicU5L1Label.BackColor = System.Drawing.Color.White;
                                harmonicU5L2Label.BackColor = System.Drawing.Color.White;
                                harmonicU5L3Label.BackColor = System.Drawing.Color.White;
                                harmonicI5L1Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI5L2Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI5L3Label.BackColor = System.Drawing.Color.LightGray;
                            }
                            harmonicU6L1Label.BackColor = System.Drawing.Color.White;
                            harmonicU6L2Label.BackColor = System.Drawing.Color.White;
                            harmonicU6L3Label.BackColor = System.Drawing.Color.White;
                            harmonicI6L1Label.BackColor = System.Drawing.Color.White;
                            harmonicI6L2Label.BackColor = System.Drawing.Color.White;
                            harmonicI6L3Label.BackColor = System.Drawing.Color.White;
                            break;
                        // Order 6: clears rows 5 and 7 around the grayed row 6.
                        case 6:
                            harmonicU5L1Label.BackColor = System.Drawing.Color.White;
                            harmonicU5L2Label.BackColor = System.Drawing.Color.White;
                            harmonicU5L3Label.BackColor = System.Drawing.Color.White;
                            harmonicI5L1Label.BackColor = System.Drawing.Color.White;
                            harmonicI5L2Label.BackColor = System.Drawing.Color.White;
                            harmonicI5L3Label.BackColor = System.Drawing.Color.White;
                            if (voltageHarmonicsRadio.Checked) {
                                harmonicU6L1Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicU6L2Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicU6L3Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI6L1Label.BackColor = System.Drawing.Color.White;
                                harmonicI6L2Label.BackColor = System.Drawing.Color.White;
                                harmonicI6L3Label.BackColor = System.Drawing.Color.White;
                            } else {
                                harmonicU6L1Label.BackColor = System.Drawing.Color.White;
                                harmonicU6L2Label.BackColor = System.Drawing.Color.White;
                                harmonicU6L3Label.BackColor = System.Drawing.Color.White;
                                harmonicI6L1Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI6L2Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI6L3Label.BackColor = System.Drawing.Color.LightGray;
                            }
                            harmonicU7L1Label.BackColor = System.Drawing.Color.White;
                            harmonicU7L2Label.BackColor = System.Drawing.Color.White;
                            harmonicU7L3Label.BackColor = System.Drawing.Color.White;
                            harmonicI7L1Label.BackColor = System.Drawing.Color.White;
                            harmonicI7L2Label.BackColor = System.Drawing.Color.White;
                            harmonicI7L3Label.BackColor = System.Drawing.Color.White;
                            break;
                        // Order 7: clears rows 6 and 8 around the grayed row 7.
                        case 7:
                            harmonicU6L1Label.BackColor = System.Drawing.Color.White;
                            harmonicU6L2Label.BackColor = System.Drawing.Color.White;
                            harmonicU6L3Label.BackColor = System.Drawing.Color.White;
                            harmonicI6L1Label.BackColor = System.Drawing.Color.White;
                            harmonicI6L2Label.BackColor = System.Drawing.Color.White;
                            harmonicI6L3Label.BackColor = System.Drawing.Color.White;
                            if (voltageHarmonicsRadio.Checked) {
                                harmonicU7L1Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicU7L2Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicU7L3Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI7L1Label.BackColor = System.Drawing.Color.White;
                                harmonicI7L2Label.BackColor = System.Drawing.Color.White;
                                harmonicI7L3Label.BackColor = System.Drawing.Color.White;
                            } else {
                                harmonicU7L1Label.BackColor = System.Drawing.Color.White;
                                harmonicU7L2Label.BackColor = System.Drawing.Color.White;
                                harmonicU7L3Label.BackColor = System.Drawing.Color.White;
                                harmonicI7L1Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI7L2Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI7L3Label.BackColor = System.Drawing.Color.LightGray;
                            }
                            harmonicU8L1Label.BackColor = System.Drawing.Color.White;
                            harmonicU8L2Label.BackColor = System.Drawing.Color.White;
                            harmonicU8L3Label.BackColor = System.Drawing.Color.White;
                            harmonicI8L1Label.BackColor = System.Drawing.Color.White;
                            harmonicI8L2Label.BackColor = System.Drawing.Color.White;
                            harmonicI8L3Label.BackColor = System.Drawing.Color.White;
                            break;
                        // Order 8: clears rows 7 and 9 around the grayed row 8.
                        case 8:
                            harmonicU7L1Label.BackColor = System.Drawing.Color.White;
                            harmonicU7L2Label.BackColor = System.Drawing.Color.White;
                            harmonicU7L3Label.BackColor = System.Drawing.Color.White;
                            harmonicI7L1Label.BackColor = System.Drawing.Color.White;
                            harmonicI7L2Label.BackColor = System.Drawing.Color.White;
                            harmonicI7L3Label.BackColor = System.Drawing.Color.White;
                            if (voltageHarmonicsRadio.Checked) {
                                harmonicU8L1Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicU8L2Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicU8L3Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI8L1Label.BackColor = System.Drawing.Color.White;
                                harmonicI8L2Label.BackColor = System.Drawing.Color.White;
                                harmonicI8L3Label.BackColor = System.Drawing.Color.White;
                            } else {
                                harmonicU8L1Label.BackColor = System.Drawing.Color.White;
                                harmonicU8L2Label.BackColor = System.Drawing.Color.White;
                                harmonicU8L3Label.BackColor = System.Drawing.Color.White;
                                harmonicI8L1Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI8L2Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI8L3Label.BackColor = System.Drawing.Color.LightGray;
                            }
                            harmonicU9L1Label.BackColor = System.Drawing.Color.White;
                            harmonicU9L2Label.BackColor = System.Drawing.Color.White;
                            harmonicU9L3Label.BackColor = System.Drawing.Color.White;
                            harmonicI9L1Label.BackColor = System.Drawing.Color.White;
                            harmonicI9L2Label.BackColor = System.Drawing.Color.White;
                            harmonicI9L3Label.BackColor = System.Drawing.Color.White;
                            break;
                        // Order 9: clears rows 8 and 10 around the grayed row 9.
                        case 9:
                            harmonicU8L1Label.BackColor = System.Drawing.Color.White;
                            harmonicU8L2Label.BackColor = System.Drawing.Color.White;
                            harmonicU8L3Label.BackColor = System.Drawing.Color.White;
                            harmonicI8L1Label.BackColor = System.Drawing.Color.White;
                            harmonicI8L2Label.BackColor = System.Drawing.Color.White;
                            harmonicI8L3Label.BackColor = System.Drawing.Color.White;
                            if (voltageHarmonicsRadio.Checked) {
                                harmonicU9L1Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicU9L2Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicU9L3Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI9L1Label.BackColor = System.Drawing.Color.White;
                                harmonicI9L2Label.BackColor = System.Drawing.Color.White;
                                harmonicI9L3Label.BackColor = System.Drawing.Color.White;
                            } else {
                                harmonicU9L1Label.BackColor = System.Drawing.Color.White;
                                harmonicU9L2Label.BackColor = System.Drawing.Color.White;
                                harmonicU9L3Label.BackColor = System.Drawing.Color.White;
                                harmonicI9L1Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI9L2Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI9L3Label.BackColor = System.Drawing.Color.LightGray;
                            }
                            harmonicU10L1Label.BackColor = System.Drawing.Color.White;
                            harmonicU10L2Label.BackColor = System.Drawing.Color.White;
                            harmonicU10L3Label.BackColor = System.Drawing.Color.White;
                            harmonicI10L1Label.BackColor = System.Drawing.Color.White;
                            harmonicI10L2Label.BackColor = System.Drawing.Color.White;
                            harmonicI10L3Label.BackColor = System.Drawing.Color.White;
                            break;
                        // Order 10: clears rows 9 and 11 around the grayed row 10.
                        case 10:
                            harmonicU9L1Label.BackColor = System.Drawing.Color.White;
                            harmonicU9L2Label.BackColor = System.Drawing.Color.White;
                            harmonicU9L3Label.BackColor = System.Drawing.Color.White;
                            harmonicI9L1Label.BackColor = System.Drawing.Color.White;
                            harmonicI9L2Label.BackColor = System.Drawing.Color.White;
                            harmonicI9L3Label.BackColor = System.Drawing.Color.White;
                            if (voltageHarmonicsRadio.Checked) {
                                harmonicU10L1Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicU10L2Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicU10L3Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI10L1Label.BackColor = System.Drawing.Color.White;
                                harmonicI10L2Label.BackColor = System.Drawing.Color.White;
                                harmonicI10L3Label.BackColor = System.Drawing.Color.White;
                            } else {
                                harmonicU10L1Label.BackColor = System.Drawing.Color.White;
                                harmonicU10L2Label.BackColor = System.Drawing.Color.White;
                                harmonicU10L3Label.BackColor = System.Drawing.Color.White;
                                harmonicI10L1Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI10L2Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI10L3Label.BackColor = System.Drawing.Color.LightGray;
                            }
                            harmonicU11L1Label.BackColor = System.Drawing.Color.White;
                            harmonicU11L2Label.BackColor = System.Drawing.Color.White;
                            harmonicU11L3Label.BackColor = System.Drawing.Color.White;
                            harmonicI11L1Label.BackColor = System.Drawing.Color.White;
                            harmonicI11L2Label.BackColor = System.Drawing.Color.White;
                            harmonicI11L3Label.BackColor = System.Drawing.Color.White;
                            break;
                        // Order 11: clears rows 10 and 12 around the grayed row 11.
                        case 11:
                            harmonicU10L1Label.BackColor = System.Drawing.Color.White;
                            harmonicU10L2Label.BackColor = System.Drawing.Color.White;
                            harmonicU10L3Label.BackColor = System.Drawing.Color.White;
                            harmonicI10L1Label.BackColor = System.Drawing.Color.White;
                            harmonicI10L2Label.BackColor = System.Drawing.Color.White;
                            harmonicI10L3Label.BackColor = System.Drawing.Color.White;
                            if (voltageHarmonicsRadio.Checked) {
                                harmonicU11L1Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicU11L2Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicU11L3Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI11L1Label.BackColor = System.Drawing.Color.White;
                                harmonicI11L2Label.BackColor = System.Drawing.Color.White;
                                harmonicI11L3Label.BackColor = System.Drawing.Color.White;
                            } else {
                                harmonicU11L1Label.BackColor = System.Drawing.Color.White;
                                harmonicU11L2Label.BackColor = System.Drawing.Color.White;
                                harmonicU11L3Label.BackColor = System.Drawing.Color.White;
                                harmonicI11L1Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI11L2Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI11L3Label.BackColor = System.Drawing.Color.LightGray;
                            }
                            harmonicU12L1Label.BackColor = System.Drawing.Color.White;
                            harmonicU12L2Label.BackColor = System.Drawing.Color.White;
                            harmonicU12L3Label.BackColor = System.Drawing.Color.White;
                            harmonicI12L1Label.BackColor = System.Drawing.Color.White;
                            harmonicI12L2Label.BackColor = System.Drawing.Color.White;
                            harmonicI12L3Label.BackColor = System.Drawing.Color.White;
                            break;
                        // Order 12: clears rows 11 and 13 around the grayed row 12.
                        case 12:
                            harmonicU11L1Label.BackColor = System.Drawing.Color.White;
                            harmonicU11L2Label.BackColor = System.Drawing.Color.White;
                            harmonicU11L3Label.BackColor = System.Drawing.Color.White;
                            harmonicI11L1Label.BackColor = System.Drawing.Color.White;
                            harmonicI11L2Label.BackColor = System.Drawing.Color.White;
                            harmonicI11L3Label.BackColor = System.Drawing.Color.White;
                            if (voltageHarmonicsRadio.Checked) {
                                harmonicU12L1Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicU12L2Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicU12L3Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI12L1Label.BackColor = System.Drawing.Color.White;
                                harmonicI12L2Label.BackColor = System.Drawing.Color.White;
                                harmonicI12L3Label.BackColor = System.Drawing.Color.White;
                            } else {
                                harmonicU12L1Label.BackColor = System.Drawing.Color.White;
                                harmonicU12L2Label.BackColor = System.Drawing.Color.White;
                                harmonicU12L3Label.BackColor = System.Drawing.Color.White;
                                harmonicI12L1Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI12L2Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI12L3Label.BackColor = System.Drawing.Color.LightGray;
                            }
                            harmonicU13L1Label.BackColor = System.Drawing.Color.White;
                            harmonicU13L2Label.BackColor = System.Drawing.Color.White;
                            harmonicU13L3Label.BackColor = System.Drawing.Color.White;
                            harmonicI13L1Label.BackColor = System.Drawing.Color.White;
                            harmonicI13L2Label.BackColor = System.Drawing.Color.White;
                            harmonicI13L3Label.BackColor = System.Drawing.Color.White;
                            break;
                        // Order 13: clears rows 12 and 14 around the grayed row 13.
                        case 13:
                            harmonicU12L1Label.BackColor = System.Drawing.Color.White;
                            harmonicU12L2Label.BackColor = System.Drawing.Color.White;
                            harmonicU12L3Label.BackColor = System.Drawing.Color.White;
                            harmonicI12L1Label.BackColor = System.Drawing.Color.White;
                            harmonicI12L2Label.BackColor = System.Drawing.Color.White;
                            harmonicI12L3Label.BackColor = System.Drawing.Color.White;
                            if (voltageHarmonicsRadio.Checked) {
                                harmonicU13L1Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicU13L2Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicU13L3Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI13L1Label.BackColor = System.Drawing.Color.White;
                                harmonicI13L2Label.BackColor = System.Drawing.Color.White;
                                harmonicI13L3Label.BackColor = System.Drawing.Color.White;
                            } else {
                                harmonicU13L1Label.BackColor = System.Drawing.Color.White;
                                harmonicU13L2Label.BackColor = System.Drawing.Color.White;
                                harmonicU13L3Label.BackColor = System.Drawing.Color.White;
                                harmonicI13L1Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI13L2Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI13L3Label.BackColor = System.Drawing.Color.LightGray;
                            }
                            harmonicU14L1Label.BackColor = System.Drawing.Color.White;
                            harmonicU14L2Label.BackColor = System.Drawing.Color.White;
                            harmonicU14L3Label.BackColor = System.Drawing.Color.White;
                            harmonicI14L1Label.BackColor = System.Drawing.Color.White;
                            harmonicI14L2Label.BackColor = System.Drawing.Color.White;
                            harmonicI14L3Label.BackColor = System.Drawing.Color.White;
                            break;
                        // Order 14: clears rows 13 and 15 around the grayed row 14.
                        case 14:
                            harmonicU13L1Label.BackColor = System.Drawing.Color.White;
                            harmonicU13L2Label.BackColor = System.Drawing.Color.White;
                            harmonicU13L3Label.BackColor = System.Drawing.Color.White;
                            harmonicI13L1Label.BackColor = System.Drawing.Color.White;
                            harmonicI13L2Label.BackColor = System.Drawing.Color.White;
                            harmonicI13L3Label.BackColor = System.Drawing.Color.White;
                            if (voltageHarmonicsRadio.Checked) {
                                harmonicU14L1Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicU14L2Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicU14L3Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI14L1Label.BackColor = System.Drawing.Color.White;
                                harmonicI14L2Label.BackColor = System.Drawing.Color.White;
                                harmonicI14L3Label.BackColor = System.Drawing.Color.White;
                            } else {
                                harmonicU14L1Label.BackColor = System.Drawing.Color.White;
                                harmonicU14L2Label.BackColor = System.Drawing.Color.White;
                                harmonicU14L3Label.BackColor = System.Drawing.Color.White;
                                harmonicI14L1Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI14L2Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI14L3Label.BackColor = System.Drawing.Color.LightGray;
                            }
                            harmonicU15L1Label.BackColor = System.Drawing.Color.White;
                            harmonicU15L2Label.BackColor = System.Drawing.Color.White;
                            harmonicU15L3Label.BackColor = System.Drawing.Color.White;
                            harmonicI15L1Label.BackColor = System.Drawing.Color.White;
                            harmonicI15L2Label.BackColor = System.Drawing.Color.White;
                            harmonicI15L3Label.BackColor = System.Drawing.Color.White;
                            break;
                        // Order 15: row 14 is cleared below, and the upper neighbour is row 0
                        // because the selection wraps from 15 to 0.
                        case 15:
                            harmonicU14L1Label.BackColor = System.Drawing.Color.White;
                            harmonicU14L2Label.BackColor = System.Drawing.Color.White;
                            harmonicU14L3Label.BackColor = System.Drawing.Color.White;
                            harmonicI14L1Label.BackColor = System.Drawing.Color.White;
                            harmonicI14L2Label.BackColor = System.Drawing.Color.White;
                            harmonicI14L3Label.BackColor = System.Drawing.Color.White;
                            if (voltageHarmonicsRadio.Checked) {
                                harmonicU15L1Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicU15L2Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicU15L3Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI15L1Label.BackColor = System.Drawing.Color.White;
                                harmonicI15L2Label.BackColor = System.Drawing.Color.White;
                                harmonicI15L3Label.BackColor = System.Drawing.Color.White;
                            } else {
                                harmonicU15L1Label.BackColor = System.Drawing.Color.White;
                                harmonicU15L2Label.BackColor = System.Drawing.Color.White;
                                harmonicU15L3Label.BackColor = System.Drawing.Color.White;
                                harmonicI15L1Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI15L2Label.BackColor = System.Drawing.Color.LightGray;
                                harmonicI15L3Label.BackColor = System.Drawing.Color.LightGray;
                            }
                            // Row 0 is whitened as the wrap-around neighbour of row 15, mirroring
                            // how case 0 clears row 15.
                            harmonicU0L1Label.BackColor = System.Drawing.Color.White;
                            harmonicU0L2Label.BackColor = System.Drawing.Color.White;
                            harmonicU0L3Label.BackColor = System.Drawing.Color.White;
                            harmonicI0L1Label.BackColor = System.Drawing.Color.White;
                            harmonicI0L2Label.BackColor = System.Drawing.Color.White;
                            harmonicI0L3Label.BackColor = System.Drawing.Color.White;
                            break;
                    }
                    // Set on every pass while the harmonics tab is selected. The form's other code
                    // can read it as the flag that this tab is live.
                    harmonicsVisible = true;
                    // The bar chart shows the voltage or the current percentage array, following
                    // the same radio button that picks which label block is highlighted. Chart and
                    // highlight therefore stay in step.
                    if (voltageHarmonicsRadio.Checked) {
                        // Gets the panel size, selectedHarmonic so the chart can mark the same
                        // order as the labels, the constant 5, and the scale checkbox state, and
                        // draws onto harmonicsChartGraphics.
                        DrawHarmonicsChart(voltageHarmonicsPercent, harmonicsChartPanel.Size.Width, harmonicsChartPanel.Size.Height, selectedHarmonic, 5, harmonicsScaleCheck.Checked, harmonicsChartGraphics);
                    } else {
                        DrawHarmonicsChart(currentHarmonicsPercent, harmonicsChartPanel.Size.Width, harmonicsChartPanel.Size.Height, selectedHarmonic, 5, harmonicsScaleCheck.Checked, harmonicsChartGraphics);
                    }
                    // Percent mode fills all 96 cells (2 quantities × 16 orders × 3 phases) from
                    // the percentage arrays with one shared prefix. Absolute mode uses
                    // per-quantity prefixes and a different source for order 0.
                    if (percentValuesCheck.Checked) {
                        // The label name encodes order and phase: harmonicU{order}L{phase+1}Label
                        // shows voltageHarmonicsPercent[phase, order]. For example,
                        // harmonicU3L2Label reads [1, 3].
                        harmonicU0L1Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[0, 0]);
                        harmonicU0L2Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[1, 0]);
                        harmonicU0L3Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[2, 0]);
                        harmonicU1L1Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[0, 1]);
                        harmonicU1L2Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[1, 1]);
                        harmonicU1L3Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[2, 1]);
                        harmonicU2L1Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[0, 2]);
                        harmonicU2L2Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[1, 2]);
                        harmonicU2L3Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[2, 2]);
                        harmonicU3L1Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[0, 3]);
                        harmonicU3L2Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[1, 3]);
                        harmonicU3L3Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[2, 3]);
                        harmonicU4L1Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[0, 4]);
                        harmonicU4L2Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[1, 4]);
                        harmonicU4L3Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[2, 4]);
                        harmonicU5L1Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[0, 5]);
                        harmonicU5L2Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[1, 5]);
                        harmonicU5L3Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[2, 5]);
                        harmonicU6L1Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[0, 6]);
                        harmonicU6L2Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[1, 6]);
                        harmonicU6L3Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[2, 6]);
                        harmonicU7L1Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[0, 7]);
                        harmonicU7L2Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[1, 7]);
                        harmonicU7L3Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[2, 7]);
                        harmonicU8L1Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[0, 8]);
                        harmonicU8L2Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[1, 8]);
                        harmonicU8L3Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[2, 8]);
                        harmonicU9L1Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[0, 9]);
                        harmonicU9L2Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[1, 9]);
                        harmonicU9L3Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[2, 9]);
                        harmonicU10L1Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[0, 10]);
                        harmonicU10L2Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[1, 10]);
                        harmonicU10L3Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[2, 10]);
                        harmonicU11L1Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[0, 11]);
                        harmonicU11L2Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[1, 11]);
                        harmonicU11L3Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[2, 11]);
                        harmonicU12L1Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[0, 12]);
                        harmonicU12L2Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[1, 12]);
                        harmonicU12L3Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[2, 12]);
                        harmonicU13L1Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[0, 13]);
                        harmonicU13L2Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[1, 13]);
                        harmonicU13L3Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[2, 13]);
                        harmonicU14L1Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[0, 14]);
                        harmonicU14L2Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[1, 14]);
                        harmonicU14L3Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[2, 14]);
                        harmonicU15L1Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[0, 15]);
                        harmonicU15L2Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[1, 15]);
                        harmonicU15L3Label.Text = StringTable.Get(71024) + System.Convert.ToString(voltageHarmonicsPercent[2, 15]);
                        // The current block mirrors the voltage block.
                        // harmonicI{order}L{phase+1}Label shows currentHarmonicsPercent[phase,
                        // order] with the same 71024 prefix.
                        harmonicI0L1Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[0, 0]);
                        harmonicI0L2Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[1, 0]);
                        harmonicI0L3Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[2, 0]);
                        harmonicI1L1Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[0, 1]);
                        harmonicI1L2Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[1, 1]);
                        harmonicI1L3Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[2, 1]);
                        harmonicI2L1Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[0, 2]);
                        harmonicI2L2Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[1, 2]);
                        harmonicI2L3Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[2, 2]);
                        harmonicI3L1Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[0, 3]);
                        harmonicI3L2Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[1, 3]);
                        harmonicI3L3Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[2, 3]);
                        harmonicI4L1Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[0, 4]);
                        harmonicI4L2Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[1, 4]);
                        harmonicI4L3Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[2, 4]);
                        harmonicI5L1Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[0, 5]);
                        harmonicI5L2Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[1, 5]);
                        harmonicI5L3Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[2, 5]);
                        harmonicI6L1Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[0, 6]);
                        harmonicI6L2Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[1, 6]);
                        harmonicI6L3Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[2, 6]);
                        harmonicI7L1Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[0, 7]);
                        harmonicI7L2Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[1, 7]);
                        harmonicI7L3Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[2, 7]);
                        harmonicI8L1Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[0, 8]);
                        harmonicI8L2Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[1, 8]);
                        harmonicI8L3Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[2, 8]);
                        harmonicI9L1Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[0, 9]);
                        harmonicI9L2Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[1, 9]);
                        harmonicI9L3Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[2, 9]);
                        harmonicI10L1Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[0, 10]);
                        harmonicI10L2Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[1, 10]);
                        harmonicI10L3Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[2, 10]);
                        harmonicI11L1Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[0, 11]);
                        harmonicI11L2Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[1, 11]);
                        harmonicI11L3Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[2, 11]);
                        harmonicI12L1Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[0, 12]);
                        harmonicI12L2Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[1, 12]);
                        harmonicI12L3Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[2, 12]);
                        harmonicI13L1Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[0, 13]);
                        harmonicI13L2Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[1, 13]);
                        harmonicI13L3Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[2, 13]);
                        harmonicI14L1Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[0, 14]);
                        harmonicI14L2Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[1, 14]);
                        harmonicI14L3Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[2, 14]);
                        harmonicI15L1Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[0, 15]);
                        harmonicI15L2Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[1, 15]);
                        harmonicI15L3Label.Text = StringTable.Get(71024) + System.Convert.ToString(currentHarmonicsPercent[2, 15]);
                    } else {
                        // In absolute mode, row 0 shows voltageRms[phase] instead of
                        // voltageHarmonics[phase, 0]. Order 0 in the table therefore differs from
                        // the headers above, which do show voltageHarmonics[phase, 0].
                        harmonicU0L1Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageRms[0]);
                        harmonicU0L2Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageRms[1]);
                        harmonicU0L3Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageRms[2]);
                        // Orders 1 to 15 come straight from voltageHarmonics[phase, order], each
                        // with the 71008 prefix used by the voltage headers.
                        harmonicU1L1Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[0, 1]);
                        harmonicU1L2Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[1, 1]);
                        harmonicU1L3Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[2, 1]);
                        harmonicU2L1Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[0, 2]);
                        harmonicU2L2Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[1, 2]);
                        harmonicU2L3Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[2, 2]);
                        harmonicU3L1Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[0, 3]);
                        harmonicU3L2Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[1, 3]);
                        harmonicU3L3Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[2, 3]);
                        harmonicU4L1Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[0, 4]);
                        harmonicU4L2Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[1, 4]);
                        harmonicU4L3Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[2, 4]);
                        harmonicU5L1Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[0, 5]);
                        harmonicU5L2Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[1, 5]);
                        harmonicU5L3Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[2, 5]);
                        harmonicU6L1Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[0, 6]);
                        harmonicU6L2Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[1, 6]);
                        harmonicU6L3Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[2, 6]);
                        harmonicU7L1Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[0, 7]);
                        harmonicU7L2Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[1, 7]);
                        harmonicU7L3Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[2, 7]);
                        harmonicU8L1Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[0, 8]);
                        harmonicU8L2Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[1, 8]);
                        harmonicU8L3Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[2, 8]);
                        harmonicU9L1Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[0, 9]);
                        harmonicU9L2Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[1, 9]);
                        harmonicU9L3Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[2, 9]);
                        harmonicU10L1Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[0, 10]);
                        harmonicU10L2Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[1, 10]);
                        harmonicU10L3Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[2, 10]);
                        harmonicU11L1Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[0, 11]);
                        harmonicU11L2Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[1, 11]);
                        harmonicU11L3Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[2, 11]);
                        harmonicU12L1Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[0, 12]);
                        harmonicU12L2Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[1, 12]);
                        harmonicU12L3Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[2, 12]);
                        harmonicU13L1Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[0, 13]);
                        harmonicU13L2Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[1, 13]);
                        harmonicU13L3Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[2, 13]);
                        harmonicU14L1Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[0, 14]);
                        harmonicU14L2Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[1, 14]);
                        harmonicU14L3Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[2, 14]);
                        harmonicU15L1Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[0, 15]);
                        harmonicU15L2Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[1, 15]);
                        harmonicU15L3Label.Text = StringTable.Get(71008) + System.Convert.ToString(voltageHarmonics[2, 15]);
                        // The current table's row 0 likewise takes currentRms[phase] rather than
                        // currentHarmonics[phase, 0].
                        harmonicI0L1Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentRms[0]);
                        harmonicI0L2Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentRms[1]);
                        harmonicI0L3Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentRms[2]);
                        // Orders 1 to 15 of current read currentHarmonics[phase, order] with the
                        // 71016 prefix.
                        harmonicI1L1Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[0, 1]);
                        harmonicI1L2Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[1, 1]);
                        harmonicI1L3Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[2, 1]);
                        harmonicI2L1Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[0, 2]);
                        harmonicI2L2Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[1, 2]);
                        harmonicI2L3Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[2, 2]);
                        harmonicI3L1Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[0, 3]);
                        harmonicI3L2Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[1, 3]);
                        harmonicI3L3Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[2, 3]);
                        harmonicI4L1Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[0, 4]);
                        harmonicI4L2Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[1, 4]);
                        harmonicI4L3Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[2, 4]);
                        harmonicI5L1Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[0, 5]);
                        harmonicI5L2Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[1, 5]);
                        harmonicI5L3Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[2, 5]);
                        harmonicI6L1Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[0, 6]);
                        harmonicI6L2Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[1, 6]);
                        harmonicI6L3Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[2, 6]);
                        harmonicI7L1Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[0, 7]);
                        harmonicI7L2Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[1, 7]);
                        harmonicI7L3Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[2, 7]);
                        harmonicI8L1Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[0, 8]);
                        harmonicI8L2Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[1, 8]);
                        harmonicI8L3Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[2, 8]);
                        harmonicI9L1Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[0, 9]);
                        harmonicI9L2Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[1, 9]);
                        harmonicI9L3Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[2, 9]);
                        harmonicI10L1Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[0, 10]);
                        harmonicI10L2Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[1, 10]);
                        harmonicI10L3Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[2, 10]);
                        harmonicI11L1Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[0, 11]);
                        harmonicI11L2Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[1, 11]);
                        harmonicI11L3Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[2, 11]);
                        harmonicI12L1Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[0, 12]);
                        harmonicI12L2Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[1, 12]);
                        harmonicI12L3Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[2, 12]);
                        harmonicI13L1Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[0, 13]);
                        harmonicI13L2Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[1, 13]);
                        harmonicI13L3Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[2, 13]);
                        harmonicI14L1Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[0, 14]);
                        harmonicI14L2Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[1, 14]);
                        harmonicI14L3Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[2, 14]);
                        harmonicI15L1Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[0, 15]);
                        harmonicI15L2Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[1, 15]);
                        harmonicI15L3Label.Text = StringTable.Get(71016) + System.Convert.ToString(currentHarmonics[2, 15]);
                    }
                } else {
                    // Cleared on every pass in which the harmonics tab is not selected.
                    harmonicsUpdated = false;
                }
                });
                // Runs on the worker thread between the two Invoke calls, so the UI thread is free
                // while it executes. The second delegate then reads measurements, counterWords,
                // energyRegisters and deviceModes, the arrays it leaves ready.
                ReadDeviceData();
                // Second synchronous UI pass. Everything from here down uses the arrays as they
                // stand after ReadDeviceData, and several blocks run whatever tab is selected.
                this.Invoke((System.Windows.Forms.MethodInvoker)delegate {
                // Calls ApplyCurrentRatio once per change of currentRatio, then records the value.
                // While the ratio stays the same the comparison fails and the call is skipped. The
                // first pass calls it if appliedCurrentRatio starts out different from
                // currentRatio.
                if (appliedCurrentRatio != currentRatio) {
                    ApplyCurrentRatio();
                    appliedCurrentRatio = currentRatio;
                }
                // Joins two 16-bit words into one 32-bit counter, high word first. For example,
                // words 0x0001 and 0x86A0 give 0x000186A0 = 100000.
                counterValue1 = System.Convert.ToUInt32(counterWords[0]) << 16 | System.Convert.ToUInt32(counterWords[1]);
                // Second counter, from words 2 (high) and 3 (low), built the same way as the
                // first.
                counterValue2 = System.Convert.ToUInt32(counterWords[2]) << 16 | System.Convert.ToUInt32(counterWords[3]);
                // statusFlag mirrors bit 0 of measurements[1]: raw 5 (binary 101) sets it true and
                // raw 4 sets it false.
                if ((measurements[1] & 1) == 0) {
                    statusFlag = false;
                } else {
                    statusFlag = true;
                }
                // measurements[31] is in tenths: raw 500 shows as 50 and raw 499 as 49.9. This
                // panel uses a 3-pixel inset with size 4, unlike the 5-pixel inset and size 5 of
                // the per-phase panels, and it is drawn on every pass whatever the tab.
                drawResult = DrawValue(3, 3, frequencyPanel.Size.Width - 2, frequencyPanel.Size.Height - 3, 4, System.Convert.ToString(measurements[31] / 10d) + StringTable.Get(46272), frequencyGraphics);
                // Per-phase values come from raw tenths times voltageRatio. For example, raw 2301
                // with voltageRatio 1 gives 230.1, and with voltageRatio 10 gives 2301.
                voltageL1 = measurements[3] * voltageRatio / 10d;
                voltageL2 = measurements[4] * voltageRatio / 10d;
                voltageL3 = measurements[5] * voltageRatio / 10d;
                // ScaleValues takes the three phase values and returns an array whose slot 0 is
                // read as a unit index and slots 1 to 3 as the values to print for L1 to L3. The
                // same slot layout is used after every later call.
                scaledValues = ScaleValues(measurements[3] * voltageRatio * 0.1, measurements[4] * voltageRatio * 0.1, measurements[5] * voltageRatio * 0.1);
                // Convert.ToUInt32 rounds the double to the nearest integer (ties to even), so 1.0
                // becomes 1 and 2.0 becomes 2. It throws OverflowException for negative values
                // below -0.5 or values too large for a uint.
                uint unitIndex = System.Convert.ToUInt32(scaledValues[0]);
                // Index 1 and index 2 pick their own label strings, and every other index (0, 3
                // and up) falls through to the default label.
                switch (unitIndex) {
                    case 1:
                        voltageUnitLabel.Text = StringTable.Get(35764);
                        break;
                    case 2:
                        voltageUnitLabel.Text = StringTable.Get(35784);
                        break;
                    default:
                        voltageUnitLabel.Text = StringTable.Get(13194);
                        break;
                }
                // Per-phase number panels are redrawn only on the tab named by
                // StringTable.Get(31546). The unit label above is updated on every pass
                // regardless.
                if (mainTabControl.SelectedTab.Name == StringTable.Get(31546)) {
                    // Each panel is drawn with a 5-pixel offset and its size shrunk by 10, leaving
                    // room on all sides. The text is the scaled value from ScaleValues plus the
                    // suffix StringTable.Get(35804).
                    drawResult = DrawValue(5, 5, voltageL1Panel.Size.Width - 10, voltageL1Panel.Size.Height - 10, 5, System.Convert.ToString(scaledValues[1]) + StringTable.Get(35804), voltageL1Graphics);
                    drawResult = DrawValue(5, 5, voltageL2Panel.Size.Width - 10, voltageL2Panel.Size.Height - 10, 5, System.Convert.ToString(scaledValues[2]) + StringTable.Get(35804), voltageL2Graphics);
                    drawResult = DrawValue(5, 5, voltageL3Panel.Size.Width - 10, voltageL3Panel.Size.Height - 10, 5, System.Convert.ToString(scaledValues[3]) + StringTable.Get(35804), voltageL3Graphics);
                }
                // Current readings are in thousandths: raw 5000 with currentRatio 20 gives 5000 ×
                // 20 / 1000 = 100.
                currentL1 = measurements[6] * currentRatio / 1000d;
                currentL2 = measurements[7] * currentRatio / 1000d;
                currentL3 = measurements[8] * currentRatio / 1000d;
                scaledValues = new double[4];
                // Rescales the three currents with the same ScaleValues contract: slot 0 holds the
                // unit index and slots 1 to 3 the printable values.
                scaledValues = ScaleValues(measurements[6] * currentRatio * 0.001, measurements[7] * currentRatio * 0.001, measurements[8] * currentRatio * 0.001);
                // Same rounding and range rules as the voltage unit index above, but the result
                // picks among the current label strings 35842, 35864 and 35886.
                uint currentUnitIndex = System.Convert.ToUInt32(scaledValues[0]);
                switch (currentUnitIndex) {
                    case 1:
                        currentUnitLabel.Text = StringTable.Get(35842);
                        break;
                    case 2:
                        currentUnitLabel.Text = StringTable.Get(35864);
                        break;
                    default:
                        currentUnitLabel.Text = StringTable.Get(35886);
                        break;
                }
                // The current number panels follow the same tab gate and layout as the voltage
                // panels.
                if (mainTabControl.SelectedTab.Name == StringTable.Get(31546)) {
                    drawResult = DrawValue(5, 5, currentL1Panel.Size.Width - 10, currentL1Panel.Size.Height - 10, 5, System.Convert.ToString(scaledValues[1]) + StringTable.Get(35804), currentL1Graphics);
                    drawResult = DrawValue(5, 5, currentL2Panel.Size.Width - 10, currentL2Panel.Size.Height - 10, 5, System.Convert.ToString(scaledValues[2]) + StringTable.Get(35804), currentL2Graphics);
                    drawResult = DrawValue(5, 5, currentL3Panel.Size.Width - 10, currentL3Panel.Size.Height - 10, 5, System.Convert.ToString(scaledValues[3]) + StringTable.Get(35804), currentL3Graphics);
                }
                // Active power uses both ratios and no divisor. For example, raw 1500 with
                // currentRatio 20 and voltageRatio 1 gives 30000.
                activePowerL1 = measurements[9] * currentRatio * voltageRatio;
                activePowerL2 = measurements[10] * currentRatio * voltageRatio;
                activePowerL3 = measurements[11] * currentRatio * voltageRatio;
                scaledValues = new double[4];
                // The three readings are copied into a local array and multiplied by the same
                // ratio product as the fields above, then handed to ScaleValues.
                double[] activePower = new double[3];
                activePower[0] = measurements[9];
                activePower[1] = measurements[10];
                activePower[2] = measurements[11];
                activePower[0] *= currentRatio * voltageRatio;
                activePower[1] *= currentRatio * voltageRatio;
                activePower[2] *= currentRatio * voltageRatio;
                scaledValues = ScaleValues(activePower[0], activePower[1], activePower[2]);
                // Reuses unitIndex, with the same rounding rules, to pick one of the active-power
                // label strings.
                unitIndex = System.Convert.ToUInt32(scaledValues[0]);
                switch (unitIndex) {
                    case 1:
                        activePowerUnitLabel.Text = StringTable.Get(35900);
                        break;
                    case 2:
                        activePowerUnitLabel.Text = StringTable.Get(35920);
                        break;
                    default:
                        activePowerUnitLabel.Text = StringTable.Get(35940);
                        break;
                }
                if (mainTabControl.SelectedTab.Name == StringTable.Get(31546)) {
                    drawResult = DrawValue(5, 5, activePowerL1Panel.Size.Width - 10, activePowerL1Panel.Size.Height - 10, 5, System.Convert.ToString(scaledValues[1]) + StringTable.Get(35804), activePowerL1Graphics);
                    drawResult = DrawValue(5, 5, activePowerL2Panel.Size.Width - 10, activePowerL2Panel.Size.Height - 10, 5, System.Convert.ToString(scaledValues[2]) + StringTable.Get(35804), activePowerL2Graphics);
                    drawResult = DrawValue(5, 5, activePowerL3Panel.Size.Width - 10, activePowerL3Panel.Size.Height - 10, 5, System.Convert.ToString(scaledValues[3]) + StringTable.Get(35804), activePowerL3Graphics);
                }
                // Reactive power follows the active-power pattern on measurements 12 to 14: raw
                // value × currentRatio × voltageRatio.
                reactivePowerL1 = measurements[12] * currentRatio * voltageRatio;
                reactivePowerL2 = measurements[13] * currentRatio * voltageRatio;
                reactivePowerL3 = measurements[14] * currentRatio * voltageRatio;
                scaledValues = new double[4];
                double[] reactivePower = new double[3];
                reactivePower[0] = measurements[12];
                reactivePower[1] = measurements[13];
                reactivePower[2] = measurements[14];
                reactivePower[0] *= currentRatio * voltageRatio;
                reactivePower[1] *= currentRatio * voltageRatio;
                reactivePower[2] *= currentRatio * voltageRatio;
                // Scaled with ScaleValues like the other quantities; slot 0 then chooses among
                // labels 35952, 35970 and 35988.
                scaledValues = ScaleValues(reactivePower[0], reactivePower[1], reactivePower[2]);
                unitIndex = System.Convert.ToUInt32(scaledValues[0]);
                switch (unitIndex) {
                    case 1:
                        reactivePowerUnitLabel.Text = StringTable.Get(35952);
                        break;
                    case 2:
                        reactivePowerUnitLabel.Text = StringTable.Get(35970);
                        break;
                    default:
                        reactivePowerUnitLabel.Text = StringTable.Get(35988);
                        break;
                }
                if (mainTabControl.SelectedTab.Name == StringTable.Get(31546)) {
                    drawResult = DrawValue(5, 5, reactivePowerL1Panel.Size.Width - 10, reactivePowerL1Panel.Size.Height - 10, 5, System.Convert.ToString(scaledValues[1]) + StringTable.Get(35804), reactivePowerL1Graphics);
                    drawResult = DrawValue(5, 5, reactivePowerL2Panel.Size.Width - 10, reactivePowerL2Panel.Size.Height - 10, 5, System.Convert.ToString(scaledValues[2]) + StringTable.Get(35804), reactivePowerL2Graphics);
                    drawResult = DrawValue(5, 5, reactivePowerL3Panel.Size.Width - 10, reactivePowerL3Panel.Size.Height - 10, 5, System.Convert.ToString(scaledValues[3]) + StringTable.Get(35804), reactivePowerL3Graphics);
                }
                // Apparent power reads measurements 15 to 17 with the same ratio product.
                apparentPowerL1 = measurements[15] * currentRatio * voltageRatio;
                apparentPowerL2 = measurements[16] * currentRatio * voltageRatio;
                apparentPowerL3 = measurements[17] * currentRatio * voltageRatio;
                scaledValues = new double[4];
                double[] apparentPower = new double[3];
                apparentPower[0] = measurements[15];
                apparentPower[1] = measurements[16];
                apparentPower[2] = measurements[17];
                apparentPower[0] *= currentRatio * voltageRatio;
                apparentPower[1] *= currentRatio * voltageRatio;
                apparentPower[2] *= currentRatio * voltageRatio;
                scaledValues = ScaleValues(apparentPower[0], apparentPower[1], apparentPower[2]);
                unitIndex = System.Convert.ToUInt32(scaledValues[0]);
                switch (unitIndex) {
                    case 1:
                        apparentPowerUnitLabel.Text = StringTable.Get(35998);
                        break;
                    case 2:
                        apparentPowerUnitLabel.Text = StringTable.Get(36014);
                        break;
                    default:
                        // The default apparent-power label uses string 36030, the same id as the
                        // default unit on the apparent-power meter below.
                        apparentPowerUnitLabel.Text = StringTable.Get(36030);
                        break;
                }
                if (mainTabControl.SelectedTab.Name == StringTable.Get(31546)) {
                    drawResult = DrawValue(5, 5, apparentPowerL1Panel.Size.Width - 10, apparentPowerL1Panel.Size.Height - 10, 5, System.Convert.ToString(scaledValues[1]) + StringTable.Get(35804), apparentPowerL1Graphics);
                    drawResult = DrawValue(5, 5, apparentPowerL2Panel.Size.Width - 10, apparentPowerL2Panel.Size.Height - 10, 5, System.Convert.ToString(scaledValues[2]) + StringTable.Get(35804), apparentPowerL2Graphics);
                    drawResult = DrawValue(5, 5, apparentPowerL3Panel.Size.Width - 10, apparentPowerL3Panel.Size.Height - 10, 5, System.Convert.ToString(scaledValues[3]) + StringTable.Get(35804), apparentPowerL3Graphics);
                }
                // Power factor readings are in thousandths: raw 950 gives 0.95 and raw -870 gives
                // -0.87. The text fields are filled on every pass, and the panels below only on
                // the tab named by StringTable.Get(31546).
                powerFactorL1Text = System.Convert.ToString(measurements[18] / 1000d);
                powerFactorL2Text = System.Convert.ToString(measurements[19] / 1000d);
                powerFactorL3Text = System.Convert.ToString(measurements[20] / 1000d);
                // The second set of per-phase factors reads measurements 22 to 24, skipping index
                // 21, which feeds the total gauge further down.
                cosPhiL1Text = System.Convert.ToString(measurements[22] / 1000d);
                cosPhiL2Text = System.Convert.ToString(measurements[23] / 1000d);
                cosPhiL3Text = System.Convert.ToString(measurements[24] / 1000d);
                if (mainTabControl.SelectedTab.Name == StringTable.Get(31546)) {
                    // These panels pass size 6 instead of the 5 used by the other per-phase
                    // panels, and they use the 46272 suffix instead of 35804.
                    drawResult = DrawValue(5, 5, powerFactorL1Panel.Size.Width - 10, powerFactorL1Panel.Size.Height - 10, 6, System.Convert.ToString(measurements[18] / 1000d) + StringTable.Get(46272), powerFactorL1Graphics);
                    drawResult = DrawValue(5, 5, powerFactorL2Panel.Size.Width - 10, powerFactorL2Panel.Size.Height - 10, 6, System.Convert.ToString(measurements[19] / 1000d) + StringTable.Get(46272), powerFactorL2Graphics);
                    drawResult = DrawValue(5, 5, powerFactorL3Panel.Size.Width - 10, powerFactorL3Panel.Size.Height - 10, 6, System.Convert.ToString(measurements[20] / 1000d) + StringTable.Get(46272), powerFactorL3Graphics);
                    drawResult = DrawValue(5, 5, cosPhiL1Panel.Size.Width - 10, cosPhiL1Panel.Size.Height - 10, 6, System.Convert.ToString(measurements[22] / 1000d) + StringTable.Get(46272), cosPhiL1Graphics);
                    drawResult = DrawValue(5, 5, cosPhiL2Panel.Size.Width - 10, cosPhiL2Panel.Size.Height - 10, 6, System.Convert.ToString(measurements[23] / 1000d) + StringTable.Get(46272), cosPhiL2Graphics);
                    drawResult = DrawValue(5, 5, cosPhiL3Panel.Size.Width - 10, cosPhiL3Panel.Size.Height - 10, 6, System.Convert.ToString(measurements[24] / 1000d) + StringTable.Get(46272), cosPhiL3Graphics);
                }
                if ((measurements[1] >> 5 & 1) == 0) {
                    _ = deviceModes[0];
                } else {
                    _ = deviceModes[1];
                }
                // The per-phase gauges are drawn only on the tab named by StringTable.Get(31546).
                // Each gauge is drawn as a scale first and then a needle on the same Graphics, so
                // the needle is painted after the scale.
                if (mainTabControl.SelectedTab.Name == StringTable.Get(31546)) {
                    // Every gauge call shares one geometry pattern: centre at half width and half
                    // height, then height/3 and height/10, then 0, the two angle arguments
                    // GaugeAngle(0)-180 and GaugeAngle(500)-180+7, then 180. The scale call ends
                    // with 2 and the needle call with 3.
                    DrawGaugeScale(powerFactorGauge.Width / 2, powerFactorGauge.Height / 2, powerFactorGauge.Height / 3, powerFactorGauge.Height / 10, 0, GaugeAngle(0) - 180, GaugeAngle(500) - 180 + 7, 180, 2, powerFactorL1GaugeGraphics);
                    // The needle angle comes from GaugeValueAngle applied to the reading in
                    // thousandths: raw 950 passes 0.95.
                    DrawGaugeNeedle(powerFactorGauge.Width / 2, powerFactorGauge.Height / 2, powerFactorGauge.Height / 3, powerFactorGauge.Height / 10, 0, GaugeAngle(0) - 180, GaugeAngle(500) - 180 + 7, 180, 3, GaugeValueAngle(measurements[18] * 0.001), powerFactorL1GaugeGraphics);
                    // The L2 and L3 power factor gauges take their size from powerFactorGauge, the
                    // same control used for L1, while drawing onto their own Graphics objects.
                    DrawGaugeScale(powerFactorGauge.Width / 2, powerFactorGauge.Height / 2, powerFactorGauge.Height / 3, powerFactorGauge.Height / 10, 0, GaugeAngle(0) - 180, GaugeAngle(500) - 180 + 7, 180, 2, powerFactorL2GaugeGraphics);
                    DrawGaugeNeedle(powerFactorGauge.Width / 2, powerFactorGauge.Height / 2, powerFactorGauge.Height / 3, powerFactorGauge.Height / 10, 0, GaugeAngle(0) - 180, GaugeAngle(500) - 180 + 7, 180, 3, GaugeValueAngle(measurements[19] * 0.001), powerFactorL2GaugeGraphics);
                    DrawGaugeScale(powerFactorGauge.Width / 2, powerFactorGauge.Height / 2, powerFactorGauge.Height / 3, powerFactorGauge.Height / 10, 0, GaugeAngle(0) - 180, GaugeAngle(500) - 180 + 7, 180, 2, powerFactorL3GaugeGraphics);
                    DrawGaugeNeedle(powerFactorGauge.Width / 2, powerFactorGauge.Height / 2, powerFactorGauge.Height / 3, powerFactorGauge.Height / 10, 0, GaugeAngle(0) - 180, GaugeAngle(500) - 180 + 7, 180, 3, GaugeValueAngle(measurements[20] * 0.001), powerFactorL3GaugeGraphics);
                    // The cos-phi gauges take their size from their own controls (cosPhiL1Gauge to
                    // cosPhiL3Gauge) rather than from one shared control.
                    DrawGaugeScale(cosPhiL1Gauge.Width / 2, cosPhiL1Gauge.Height / 2, cosPhiL1Gauge.Height / 3, cosPhiL1Gauge.Height / 10, 0, GaugeAngle(0) - 180, GaugeAngle(500) - 180 + 7, 180, 2, cosPhiL1GaugeGraphics);
                    DrawGaugeNeedle(cosPhiL1Gauge.Width / 2, cosPhiL1Gauge.Height / 2, cosPhiL1Gauge.Height / 3, cosPhiL1Gauge.Height / 10, 0, GaugeAngle(0) - 180, GaugeAngle(500) - 180 + 7, 180, 3, GaugeValueAngle(measurements[22] * 0.001), cosPhiL1GaugeGraphics);
                    DrawGaugeScale(cosPhiL2Gauge.Width / 2, cosPhiL2Gauge.Height / 2, cosPhiL2Gauge.Height / 3, cosPhiL2Gauge.Height / 10, 0, GaugeAngle(0) - 180, GaugeAngle(500) - 180 + 7, 180, 2, cosPhiL2GaugeGraphics);
                    DrawGaugeNeedle(cosPhiL2Gauge.Width / 2, cosPhiL2Gauge.Height / 2, cosPhiL2Gauge.Height / 3, cosPhiL2Gauge.Height / 10, 0, GaugeAngle(0) - 180, GaugeAngle(500) - 180 + 7, 180, 3, GaugeValueAngle(measurements[23] * 0.001), cosPhiL2GaugeGraphics);
                    DrawGaugeScale(cosPhiL3Gauge.Width / 2, cosPhiL3Gauge.Height / 2, cosPhiL3Gauge.Height / 3, cosPhiL3Gauge.Height / 10, 0, GaugeAngle(0) - 180, GaugeAngle(500) - 180 + 7, 180, 2, cosPhiL3GaugeGraphics);
                    DrawGaugeNeedle(cosPhiL3Gauge.Width / 2, cosPhiL3Gauge.Height / 2, cosPhiL3Gauge.Height / 3, cosPhiL3Gauge.Height / 10, 0, GaugeAngle(0) - 180, GaugeAngle(500) - 180 + 7, 180, 3, GaugeValueAngle(measurements[24] * 0.001), cosPhiL3GaugeGraphics);
                }
                // The two total gauges sit outside any tab check, so they are redrawn on every
                // pass whatever tab is selected.
                DrawGaugeScale(totalPowerFactorGauge.Width / 2, totalPowerFactorGauge.Height / 2, totalPowerFactorGauge.Height / 3, totalPowerFactorGauge.Height / 10, 0, GaugeAngle(0) - 180, GaugeAngle(500) - 180 + 7, 180, 2, totalPowerFactorGaugeGraphics);
                // The total power-factor needle reads measurements[21] in thousandths.
                DrawGaugeNeedle(totalPowerFactorGauge.Width / 2, totalPowerFactorGauge.Height / 2, totalPowerFactorGauge.Height / 3, totalPowerFactorGauge.Height / 10, 0, GaugeAngle(0) - 180, GaugeAngle(500) - 180 + 7, 180, 3, GaugeValueAngle(measurements[21] * 0.001), totalPowerFactorGaugeGraphics);
                DrawGaugeScale(totalCosPhiGauge.Width / 2, totalCosPhiGauge.Height / 2, totalCosPhiGauge.Height / 3, totalCosPhiGauge.Height / 10, 0, GaugeAngle(0) - 180, GaugeAngle(500) - 180 + 7, 180, 2, totalCosPhiGaugeGraphics);
                // The total cos-phi needle reads measurements[25] in thousandths.
                DrawGaugeNeedle(totalCosPhiGauge.Width / 2, totalCosPhiGauge.Height / 2, totalCosPhiGauge.Height / 3, totalCosPhiGauge.Height / 10, 0, GaugeAngle(0) - 180, GaugeAngle(500) - 180 + 7, 180, 3, GaugeValueAngle(measurements[25] * 0.001), totalCosPhiGaugeGraphics);
                // The meter section runs only on the tab named by StringTable.Get(31546). Each
                // radio block writes the same three unit labels, panels and dials, so the checked
                // radio decides what they show.
                if (mainTabControl.SelectedTab.Name == StringTable.Get(31546)) {
                    // Voltage mode sets fixed unit labels and draws the raw voltage in tenths
                    // times voltageRatio, without calling ScaleValues. It never changes the dial
                    // range, so the dials keep whatever range the last other mode set.
                    if (meterVoltageRadio.Checked) {
                        meterUnitL1Label.Text = StringTable.Get(36096);
                        meterUnitL2Label.Text = StringTable.Get(36096);
                        meterUnitL3Label.Text = StringTable.Get(36096);
                        // The printed value is the same tenths × voltageRatio figure as voltageL1:
                        // raw 2301 with ratio 1 prints 230.1.
                        drawResult = DrawValue(5, 5, meterL1Panel.Size.Width - 10, meterL1Panel.Size.Height - 10, 5, System.Convert.ToString(measurements[3] * voltageRatio / 10d) + StringTable.Get(46272), meterL1Graphics);
                        drawResult = DrawValue(5, 5, meterL2Panel.Size.Width - 10, meterL2Panel.Size.Height - 10, 5, System.Convert.ToString(measurements[4] * voltageRatio / 10d) + StringTable.Get(46272), meterL2Graphics);
                        drawResult = DrawValue(5, 5, meterL3Panel.Size.Width - 10, meterL3Panel.Size.Height - 10, 5, System.Convert.ToString(measurements[5] * voltageRatio / 10d) + StringTable.Get(46272), meterL3Graphics);
                        // The dial takes the unscaled voltage cast to float.
                        meterL1Dial.Value = (float)(measurements[3] * voltageRatio / 10d);
                        meterL2Dial.Value = (float)(measurements[4] * voltageRatio / 10d);
                        meterL3Dial.Value = (float)(measurements[5] * voltageRatio / 10d);
                    }
                    // Current mode chooses its unit from a fixed full scale instead of the live
                    // readings. SelectUnit gets 6 × currentRatio, so the unit only changes when
                    // the ratio does.
                    if (meterCurrentRadio.Checked) {
                        scaledValues = new double[4];
                        // Slots 1 to 3 are loaded with the currents in thousandths × currentRatio
                        // before the unit is chosen.
                        scaledValues[1] = measurements[6] * currentRatio * 0.001;
                        scaledValues[2] = measurements[7] * currentRatio * 0.001;
                        scaledValues[3] = measurements[8] * currentRatio * 0.001;
                        // Slot 0 holds the unit index picked by SelectUnit for a full scale of
                        // currentRatio × 6. With currentRatio 100 it is passed 600.
                        scaledValues[0] = SelectUnit(currentRatio * 6);
                        // ApplyUnit gets the array itself. Because arrays are passed by reference,
                        // any change it makes to slots 0 to 3 is what the labels, panels and dials
                        // read next.
                        ApplyUnit(scaledValues);
                        // The unit index is kept in currentMeterUnit so that the dial-range switch
                        // below can pick scaling that matches the label.
                        currentMeterUnit = System.Convert.ToInt32(scaledValues[0]);
                        unitIndex = System.Convert.ToUInt32(scaledValues[0]);
                        // Index 1 and index 2 get their own unit strings for all three meter
                        // labels, and any other index falls to 36118.
                        switch (unitIndex) {
                            case 1:
                                meterUnitL1Label.Text = StringTable.Get(36102);
                                meterUnitL2Label.Text = StringTable.Get(36102);
                                meterUnitL3Label.Text = StringTable.Get(36102);
                                break;
                            case 2:
                                meterUnitL1Label.Text = StringTable.Get(36110);
                                meterUnitL2Label.Text = StringTable.Get(36110);
                                meterUnitL3Label.Text = StringTable.Get(36110);
                                break;
                            default:
                                meterUnitL1Label.Text = StringTable.Get(36118);
                                meterUnitL2Label.Text = StringTable.Get(36118);
                                meterUnitL3Label.Text = StringTable.Get(36118);
                                break;
                        }
                        // The panels print the values left in slots 1 to 3 after ApplyUnit.
                        drawResult = DrawValue(5, 5, meterL1Panel.Size.Width - 10, meterL1Panel.Size.Height - 10, 5, System.Convert.ToString(scaledValues[1]) + StringTable.Get(46272), meterL1Graphics);
                        drawResult = DrawValue(5, 5, meterL2Panel.Size.Width - 10, meterL2Panel.Size.Height - 10, 5, System.Convert.ToString(scaledValues[2]) + StringTable.Get(46272), meterL2Graphics);
                        drawResult = DrawValue(5, 5, meterL3Panel.Size.Width - 10, meterL3Panel.Size.Height - 10, 5, System.Convert.ToString(scaledValues[3]) + StringTable.Get(46272), meterL3Graphics);
                        // The dial range is rewritten only while rebuildCurrentDial is true.
                        // Offset 60 and coefficient -1 with a minimum of 0 set up a one-sided
                        // dial, unlike the ±range used for active and reactive power.
                        if (rebuildCurrentDial) {
                            meterL1Dial.ScalashiftLR = 60f;
                            meterL1Dial.Coefficent = -1f;
                            meterL1Dial.MinValue = 0f;
                            meterL2Dial.ScalashiftLR = 60f;
                            meterL2Dial.Coefficent = -1f;
                            meterL2Dial.MinValue = 0f;
                            meterL3Dial.ScalashiftLR = 60f;
                            meterL3Dial.Coefficent = -1f;
                            meterL3Dial.MinValue = 0f;
                            // Full scale is 6 × currentRatio, with large, small and tiny ticks at
                            // 2, 0.2 and 0.1 × currentRatio, expressed in the chosen unit. Unit
                            // indices other than 1 to 3 leave MaxValue and the ticks as they were.
                            switch (currentMeterUnit) {
                                // Unit 1 divides by 1000: currentRatio 100 gives a maximum of 0.6
                                // and large ticks every 0.2.
                                case 1:
                                    meterL1Dial.MaxValue = (float)(6 * currentRatio / 1000d);
                                    meterL1Dial.TickLargeFrequency = (float)(2 * currentRatio / 1000d);
                                    meterL1Dial.TickSmallFrequency = (float)(0.2 * currentRatio / 1000d);
                                    meterL1Dial.TickTinyFrequency = (float)(0.1 * currentRatio / 1000d);
                                    meterL2Dial.MaxValue = (float)(6 * currentRatio / 1000d);
                                    meterL2Dial.TickLargeFrequency = (float)(2 * currentRatio / 1000d);
                                    meterL2Dial.TickSmallFrequency = (float)(0.2 * currentRatio / 1000d);
                                    meterL2Dial.TickTinyFrequency = (float)(0.1 * currentRatio / 1000d);
                                    meterL3Dial.MaxValue = (float)(6 * currentRatio / 1000d);
                                    meterL3Dial.TickLargeFrequency = (float)(2 * currentRatio / 1000d);
                                    meterL3Dial.TickSmallFrequency = (float)(0.2 * currentRatio / 1000d);
                                    meterL3Dial.TickTinyFrequency = (float)(0.1 * currentRatio / 1000d);
                                    break;
                                // Unit 2 divides by 1,000,000: currentRatio 100 gives a maximum of
                                // 0.0006.
                                case 2:
                                    meterL1Dial.MaxValue = (float)(6 * currentRatio / 1000000d);
                                    meterL1Dial.TickLargeFrequency = (float)(2 * currentRatio / 1000000d);
                                    meterL1Dial.TickSmallFrequency = (float)(0.2 * currentRatio / 1000000d);
                                    meterL1Dial.TickTinyFrequency = (float)(0.1 * currentRatio / 1000000d);
                                    meterL2Dial.MaxValue = (float)(6 * currentRatio / 1000000d);
                                    meterL2Dial.TickLargeFrequency = (float)(2 * currentRatio / 1000000d);
                                    meterL2Dial.TickSmallFrequency = (float)(0.2 * currentRatio / 1000000d);
                                    meterL2Dial.TickTinyFrequency = (float)(0.1 * currentRatio / 1000000d);
                                    meterL3Dial.MaxValue = (float)(6 * currentRatio / 1000000d);
                                    meterL3Dial.TickLargeFrequency = (float)(2 * currentRatio / 1000000d);
                                    meterL3Dial.TickSmallFrequency = (float)(0.2 * currentRatio / 1000000d);
                                    meterL3Dial.TickTinyFrequency = (float)(0.1 * currentRatio / 1000000d);
                                    break;
                                // Unit 3 uses the ratio unscaled: currentRatio 100 gives a maximum
                                // of 600, large ticks at 200, small at 20 and tiny at 10.
                                case 3:
                                    meterL1Dial.MaxValue = 6f * currentRatio;
                                    meterL1Dial.TickLargeFrequency = 2f * currentRatio;
                                    meterL1Dial.TickSmallFrequency = (float)(0.2 * currentRatio);
                                    meterL1Dial.TickTinyFrequency = (float)(0.1 * currentRatio);
                                    meterL2Dial.MaxValue = 6f * currentRatio;
                                    meterL2Dial.TickLargeFrequency = 2f * currentRatio;
                                    meterL2Dial.TickSmallFrequency = (float)(0.2 * currentRatio);
                                    meterL2Dial.TickTinyFrequency = (float)(0.1 * currentRatio);
                                    meterL3Dial.MaxValue = 6f * currentRatio;
                                    meterL3Dial.TickLargeFrequency = 2f * currentRatio;
                                    meterL3Dial.TickSmallFrequency = (float)(0.2 * currentRatio);
                                    meterL3Dial.TickTinyFrequency = (float)(0.1 * currentRatio);
                                    break;
                            }
                        }
                        // gaugeCurrentRatio is shared by the current, active, reactive and
                        // apparent meter modes. On the pass that sees a new currentRatio, the
                        // ratio is recorded and the flag cleared, so the next pass skips the range
                        // block. While the ratio stays the same, the flag is true and the range is
                        // rewritten on every pass.
                        if (currentRatio != gaugeCurrentRatio) {
                            gaugeCurrentRatio = currentRatio;
                            rebuildCurrentDial = false;
                        } else {
                            rebuildCurrentDial = true;
                        }
                        // The dial values are set after any range rewrite, so a new value is
                        // compared against this pass's MinValue and MaxValue.
                        meterL1Dial.Value = (float)scaledValues[1];
                        meterL2Dial.Value = (float)scaledValues[2];
                        meterL3Dial.Value = (float)scaledValues[3];
                    }
                    // Active power mode uses a signed dial. SelectUnit gets currentRatio ×
                    // voltageRatio × 2000, so the unit depends only on the ratios.
                    if (meterActivePowerRadio.Checked) {
                        scaledValues = new double[4];
                        // Slots 1 to 3 take the raw readings times both ratios, the same figures
                        // as activePowerL1 to L3.
                        scaledValues[1] = measurements[9] * currentRatio * voltageRatio;
                        scaledValues[2] = measurements[10] * currentRatio * voltageRatio;
                        scaledValues[3] = measurements[11] * currentRatio * voltageRatio;
                        // With currentRatio 5 and voltageRatio 1, SelectUnit is passed 10000.
                        scaledValues[0] = SelectUnit(currentRatio * voltageRatio * 2000);
                        ApplyUnit(scaledValues);
                        // activeMeterUnit is kept for the range switch below. Its label strings
                        // are 36124, 36132 and 36140.
                        activeMeterUnit = System.Convert.ToInt32(scaledValues[0]);
                        unitIndex = System.Convert.ToUInt32(scaledValues[0]);
                        switch (unitIndex) {
                            case 1:
                                meterUnitL1Label.Text = StringTable.Get(36124);
                                meterUnitL2Label.Text = StringTable.Get(36124);
                                meterUnitL3Label.Text = StringTable.Get(36124);
                                break;
                            case 2:
                                meterUnitL1Label.Text = StringTable.Get(36132);
                                meterUnitL2Label.Text = StringTable.Get(36132);
                                meterUnitL3Label.Text = StringTable.Get(36132);
                                break;
                            default:
                                meterUnitL1Label.Text = StringTable.Get(36140);
                                meterUnitL2Label.Text = StringTable.Get(36140);
                                meterUnitL3Label.Text = StringTable.Get(36140);
                                break;
                        }
                        drawResult = DrawValue(5, 5, meterL1Panel.Size.Width - 10, meterL1Panel.Size.Height - 10, 5, System.Convert.ToString(scaledValues[1]) + StringTable.Get(46272), meterL1Graphics);
                        drawResult = DrawValue(5, 5, meterL2Panel.Size.Width - 10, meterL2Panel.Size.Height - 10, 5, System.Convert.ToString(scaledValues[2]) + StringTable.Get(46272), meterL2Graphics);
                        drawResult = DrawValue(5, 5, meterL3Panel.Size.Width - 10, meterL3Panel.Size.Height - 10, 5, System.Convert.ToString(scaledValues[3]) + StringTable.Get(46272), meterL3Graphics);
                        // Offset 0 and coefficient 2 give the active-power dial its layout, and
                        // MinValue is set per unit below as the negative of MaxValue.
                        if (rebuildActiveDial) {
                            meterL1Dial.ScalashiftLR = 0f;
                            meterL1Dial.Coefficent = 2f;
                            meterL2Dial.ScalashiftLR = 0f;
                            meterL2Dial.Coefficent = 2f;
                            meterL3Dial.ScalashiftLR = 0f;
                            meterL3Dial.Coefficent = 2f;
                            // The range is ±3 × currentRatio × voltageRatio, with large, small and
                            // tiny ticks at 1, 0.1 and 0.05 of that product, in the chosen unit.
                            // Any other unit index leaves the range unchanged.
                            switch (activeMeterUnit) {
                                // Unit 1 is unscaled: ratios 5 and 1 give a range of -15 to 15,
                                // with large ticks every 5 and small ticks every 0.5.
                                case 1:
                                    meterL1Dial.MaxValue = 3 * currentRatio * voltageRatio;
                                    meterL1Dial.MinValue = -3 * currentRatio * voltageRatio;
                                    meterL1Dial.TickLargeFrequency = currentRatio * voltageRatio;
                                    meterL1Dial.TickSmallFrequency = (float)(0.1 * currentRatio * voltageRatio);
                                    meterL1Dial.TickTinyFrequency = (float)(0.05 * currentRatio * voltageRatio);
                                    meterL2Dial.MaxValue = 3 * currentRatio * voltageRatio;
                                    meterL2Dial.MinValue = -3 * currentRatio * voltageRatio;
                                    meterL2Dial.TickLargeFrequency = currentRatio * voltageRatio;
                                    meterL2Dial.TickSmallFrequency = (float)(0.1 * currentRatio * voltageRatio);
                                    meterL2Dial.TickTinyFrequency = (float)(0.05 * currentRatio * voltageRatio);
                                    meterL3Dial.MaxValue = 3 * currentRatio * voltageRatio;
                                    meterL3Dial.MinValue = -3 * currentRatio * voltageRatio;
                                    meterL3Dial.TickLargeFrequency = currentRatio * voltageRatio;
                                    meterL3Dial.TickSmallFrequency = (float)(0.1 * currentRatio * voltageRatio);
                                    meterL3Dial.TickTinyFrequency = (float)(0.05 * currentRatio * voltageRatio);
                                    break;
                                // Unit 2 divides by 1000: ratios 5 and 1 give -0.015 to 0.015.
                                case 2:
                                    meterL1Dial.MaxValue = (float)(3 * currentRatio * voltageRatio / 1000d);
                                    meterL1Dial.MinValue = (float)(-3 * currentRatio * voltageRatio / 1000d);
                                    meterL1Dial.TickLargeFrequency = (float)(currentRatio * voltageRatio / 1000d);
                                    meterL1Dial.TickSmallFrequency = (float)(0.1 * currentRatio * voltageRatio / 1000d);
                                    meterL1Dial.TickTinyFrequency = (float)(0.05 * currentRatio * voltageRatio / 1000d);
                                    meterL2Dial.MaxValue = (float)(3 * currentRatio * voltageRatio / 1000d);
                                    meterL2Dial.MinValue = (float)(-3 * currentRatio * voltageRatio / 1000d);
                                    meterL2Dial.TickLargeFrequency = (float)(currentRatio * voltageRatio / 1000d);
                                    meterL2Dial.TickSmallFrequency = (float)(0.1 * currentRatio * voltageRatio / 1000d);
                                    meterL2Dial.TickTinyFrequency = (float)(0.05 * currentRatio * voltageRatio / 1000d);
                                    meterL3Dial.MaxValue = (float)(3 * currentRatio * voltageRatio / 1000d);
                                    meterL3Dial.MinValue = (float)(-3 * currentRatio * voltageRatio / 1000d);
                                    meterL3Dial.TickLargeFrequency = (float)(currentRatio * voltageRatio / 1000d);
                                    meterL3Dial.TickSmallFrequency = (float)(0.1 * currentRatio * voltageRatio / 1000d);
                                    meterL3Dial.TickTinyFrequency = (float)(0.05 * currentRatio * voltageRatio / 1000d);
                                    break;
                                // Unit 3 multiplies by 1000: ratios 5 and 1 give -15000 to 15000,
                                // with large ticks at 5000.
                                case 3:
                                    meterL1Dial.MaxValue = 3 * currentRatio * voltageRatio * 1000;
                                    meterL1Dial.MinValue = -3 * currentRatio * voltageRatio * 1000;
                                    meterL1Dial.TickLargeFrequency = currentRatio * voltageRatio * 1000;
                                    meterL1Dial.TickSmallFrequency = (float)(0.1 * currentRatio * voltageRatio * 1000d);
                                    meterL1Dial.TickTinyFrequency = (float)(0.05 * currentRatio * voltageRatio * 1000d);
                                    meterL2Dial.MaxValue = 3 * currentRatio * voltageRatio * 1000;
                                    meterL2Dial.MinValue = -3 * currentRatio * voltageRatio * 1000;
                                    meterL2Dial.TickLargeFrequency = currentRatio * voltageRatio * 1000;
                                    meterL2Dial.TickSmallFrequency = (float)(0.1 * currentRatio * voltageRatio * 1000d);
                                    meterL2Dial.TickTinyFrequency = (float)(0.05 * currentRatio * voltageRatio * 1000d);
                                    meterL3Dial.MaxValue = 3 * currentRatio * voltageRatio * 1000;
                                    meterL3Dial.MinValue = -3 * currentRatio * voltageRatio * 1000;
                                    meterL3Dial.TickLargeFrequency = currentRatio * voltageRatio * 1000;
                                    meterL3Dial.TickSmallFrequency = (float)(0.1 * currentRatio * voltageRatio * 1000d);
                                    meterL3Dial.TickTinyFrequency = (float)(0.05 * currentRatio * voltageRatio * 1000d);
                                    break;
                            }
                        }
                        // Same shared-ratio handshake as in current mode, here on
                        // rebuildActiveDial. Whichever mode runs first after a ratio change
                        // records it.
                        if (currentRatio != gaugeCurrentRatio) {
                            gaugeCurrentRatio = currentRatio;
                            rebuildActiveDial = false;
                        } else {
                            rebuildActiveDial = true;
                        }
                        meterL1Dial.Value = (float)scaledValues[1];
                        meterL2Dial.Value = (float)scaledValues[2];
                        meterL3Dial.Value = (float)scaledValues[3];
                    }
                    // Reactive power mode mirrors active power on measurements 12 to 14. Its dial
                    // range is ±2 × the ratio product instead of ±3.
                    if (meterReactivePowerRadio.Checked) {
                        scaledValues = new double[4];
                        scaledValues[1] = measurements[12] * currentRatio * voltageRatio;
                        scaledValues[2] = measurements[13] * currentRatio * voltageRatio;
                        scaledValues[3] = measurements[14] * currentRatio * voltageRatio;
                        // SelectUnit is given the same 2000 × ratio-product full scale as in
                        // active mode, so both modes pick the same unit for the same ratios.
                        scaledValues[0] = SelectUnit(currentRatio * voltageRatio * 2000);
                        ApplyUnit(scaledValues);
                        reactiveMeterUnit = System.Convert.ToInt32(scaledValues[0]);
                        unitIndex = System.Convert.ToUInt32(scaledValues[0]);
                        switch (unitIndex) {
                            case 1:
                                meterUnitL1Label.Text = StringTable.Get(46316);
                                meterUnitL2Label.Text = StringTable.Get(46316);
                                meterUnitL3Label.Text = StringTable.Get(46316);
                                break;
                            case 2:
                                meterUnitL1Label.Text = StringTable.Get(46328);
                                meterUnitL2Label.Text = StringTable.Get(46328);
                                meterUnitL3Label.Text = StringTable.Get(46328);
                                break;
                            default:
                                // The default reactive unit string is 1712, outside the numeric
                                // run used by the other meter labels.
                                meterUnitL1Label.Text = StringTable.Get(1712);
                                meterUnitL2Label.Text = StringTable.Get(1712);
                                meterUnitL3Label.Text = StringTable.Get(1712);
                                break;
                        }
                        drawResult = DrawValue(5, 5, meterL1Panel.Size.Width - 10, meterL1Panel.Size.Height - 10, 5, System.Convert.ToString(scaledValues[1]) + StringTable.Get(46272), meterL1Graphics);
                        drawResult = DrawValue(5, 5, meterL2Panel.Size.Width - 10, meterL2Panel.Size.Height - 10, 5, System.Convert.ToString(scaledValues[2]) + StringTable.Get(46272), meterL2Graphics);
                        drawResult = DrawValue(5, 5, meterL3Panel.Size.Width - 10, meterL3Panel.Size.Height - 10, 5, System.Convert.ToString(scaledValues[3]) + StringTable.Get(46272), meterL3Graphics);
                        // Offset 0 and coefficient 2 again, with a symmetric range set per unit.
                        if (rebuildReactiveDial) {
                            meterL1Dial.ScalashiftLR = 0f;
                            meterL1Dial.Coefficent = 2f;
                            meterL2Dial.ScalashiftLR = 0f;
                            meterL2Dial.Coefficent = 2f;
                            meterL3Dial.ScalashiftLR = 0f;
                            meterL3Dial.Coefficent = 2f;
                            switch (reactiveMeterUnit) {
                                case 1:
                                    // Unit 1: ratios 5 and 1 give -10 to 10 with large ticks every
                                    // 5. Unit 2 divides these by 1000 and unit 3 multiplies them
                                    // by 1000.
                                    meterL1Dial.MaxValue = 2 * currentRatio * voltageRatio;
                                    meterL1Dial.MinValue = -2 * currentRatio * voltageRatio;
                                    meterL1Dial.TickLargeFrequency = currentRatio * voltageRatio;
                                    meterL1Dial.TickSmallFrequency = (float)(0.1 * currentRatio * voltageRatio);
                                    meterL1Dial.TickTinyFrequency = (float)(0.05 * currentRatio * voltageRatio);
                                    meterL2Dial.MaxValue = 2 * currentRatio * voltageRatio;
                                    meterL2Dial.MinValue = -2 * currentRatio * voltageRatio;
                                    meterL2Dial.TickLargeFrequency = currentRatio * voltageRatio;
                                    meterL2Dial.TickSmallFrequency = (float)(0.1 * currentRatio * voltageRatio);
                                    meterL2Dial.TickTinyFrequency = (float)(0.05 * currentRatio * voltageRatio);
                                    meterL3Dial.MaxValue = 2 * currentRatio * voltageRatio;
                                    meterL3Dial.MinValue = -2 * currentRatio * voltageRatio;
                                    meterL3Dial.TickLargeFrequency = currentRatio * voltageRatio;
                                    meterL3Dial.TickSmallFrequency = (float)(0.1 * currentRatio * voltageRatio);
                                    meterL3Dial.TickTinyFrequency = (float)(0.05 * currentRatio * voltageRatio);
                                    break;
                                case 2:
                                    meterL1Dial.MaxValue = (float)(2 * currentRatio * voltageRatio / 1000d);
                                    meterL1Dial.MinValue = (float)(-2 * currentRatio * voltageRatio / 1000d);
                                    meterL1Dial.TickLargeFrequency = (float)(currentRatio * voltageRatio / 1000d);
                                    meterL1Dial.TickSmallFrequency = (float)(0.1 * currentRatio * voltageRatio / 1000d);
                                    meterL1Dial.TickTinyFrequency = (float)(0.05 * currentRatio * voltageRatio / 1000d);
                                    meterL2Dial.MaxValue = (float)(2 * currentRatio * voltageRatio / 1000d);
                                    meterL2Dial.MinValue = (float)(-2 * currentRatio * voltageRatio / 1000d);
                                    meterL2Dial.TickLargeFrequency = (float)(currentRatio * voltageRatio / 1000d);
                                    meterL2Dial.TickSmallFrequency = (float)(0.1 * currentRatio * voltageRatio / 1000d);
                                    meterL2Dial.TickTinyFrequency = (float)(0.05 * currentRatio * voltageRatio / 1000d);
                                    meterL3Dial.MaxValue = (float)(2 * currentRatio * voltageRatio / 1000d);
                                    meterL3Dial.MinValue = (float)(-2 * currentRatio * voltageRatio / 1000d);
                                    meterL3Dial.TickLargeFrequency = (float)(currentRatio * voltageRatio / 1000d);
                                    meterL3Dial.TickSmallFrequency = (float)(0.1 * currentRatio * voltageRatio / 1000d);
                                    meterL3Dial.TickTinyFrequency = (float)(0.05 * currentRatio * voltageRatio / 1000d);
                                    break;
                                case 3:
                                    meterL1Dial.MaxValue = 2 * currentRatio * voltageRatio * 1000;
                                    meterL1Dial.MinValue = -2 * currentRatio * voltageRatio * 1000;
                                    meterL1Dial.TickLargeFrequency = currentRatio * voltageRatio * 1000;
                                    meterL1Dial.TickSmallFrequency = (float)(0.1 * currentRatio * voltageRatio * 1000d);
                                    meterL1Dial.TickTinyFrequency = (float)(0.05 * currentRatio * voltageRatio * 1000d);
                                    meterL2Dial.MaxValue = 2 * currentRatio * voltageRatio * 1000;
                                    meterL2Dial.MinValue = -2 * currentRatio * voltageRatio * 1000;
                                    meterL2Dial.TickLargeFrequency = currentRatio * voltageRatio * 1000;
                                    meterL2Dial.TickSmallFrequency = (float)(0.1 * currentRatio * voltageRatio * 1000d);
                                    meterL2Dial.TickTinyFrequency = (float)(0.05 * currentRatio * voltageRatio * 1000d);
                                    meterL3Dial.MaxValue = 2 * currentRatio * voltageRatio * 1000;
                                    meterL3Dial.MinValue = -2 * currentRatio * voltageRatio * 1000;
                                    meterL3Dial.TickLargeFrequency = currentRatio * voltageRatio * 1000;
                                    meterL3Dial.TickSmallFrequency = (float)(0.1 * currentRatio * voltageRatio * 1000d);
                                    meterL3Dial.TickTinyFrequency = (float)(0.05 * currentRatio * voltageRatio * 1000d);
                                    break;
                            }
                        }
                        // The rebuildReactiveDial handshake works on the same shared
                        // gaugeCurrentRatio.
                        if (currentRatio != gaugeCurrentRatio) {
                            gaugeCurrentRatio = currentRatio;
                            rebuildReactiveDial = false;
                        } else {
                            rebuildReactiveDial = true;
                        }
                        meterL1Dial.Value = (float)scaledValues[1];
                        meterL2Dial.Value = (float)scaledValues[2];
                        meterL3Dial.Value = (float)scaledValues[3];
                    }
                    // Apparent power mode reads measurements 15 to 17. It uses the one-sided dial
                    // layout of current mode (offset 60, coefficient -1, minimum 0) with a maximum
                    // of 2 × the ratio product.
                    if (meterApparentPowerRadio.Checked) {
                        scaledValues = new double[4];
                        scaledValues[1] = measurements[15] * currentRatio * voltageRatio;
                        scaledValues[2] = measurements[16] * currentRatio * voltageRatio;
                        scaledValues[3] = measurements[17] * currentRatio * voltageRatio;
                        // The unit is chosen from the same 2000 × ratio-product full scale as the
                        // two other power modes.
                        scaledValues[0] = SelectUnit(currentRatio * voltageRatio * 2000);
                        ApplyUnit(scaledValues);
                        apparentMeterUnit = System.Convert.ToInt32(scaledValues[0]);
                        unitIndex = System.Convert.ToUInt32(scaledValues[0]);
                        switch (unitIndex) {
                            case 1:
                                meterUnitL1Label.Text = StringTable.Get(36170);
                                meterUnitL2Label.Text = StringTable.Get(36170);
                                meterUnitL3Label.Text = StringTable.Get(36170);
                                break;
                            case 2:
                                meterUnitL1Label.Text = StringTable.Get(36180);
                                meterUnitL2Label.Text = StringTable.Get(36180);
                                meterUnitL3Label.Text = StringTable.Get(36180);
                                break;
                            default:
                                // The default apparent unit reuses string 36030, as the
                                // apparent-power unit label does above.
                                meterUnitL1Label.Text = StringTable.Get(36030);
                                meterUnitL2Label.Text = StringTable.Get(36030);
                                meterUnitL3Label.Text = StringTable.Get(36030);
                                break;
                        }
                        drawResult = DrawValue(5, 5, meterL1Panel.Size.Width - 10, meterL1Panel.Size.Height - 10, 5, System.Convert.ToString(scaledValues[1]) + StringTable.Get(46272), meterL1Graphics);
                        drawResult = DrawValue(5, 5, meterL2Panel.Size.Width - 10, meterL2Panel.Size.Height - 10, 5, System.Convert.ToString(scaledValues[2]) + StringTable.Get(46272), meterL2Graphics);
                        drawResult = DrawValue(5, 5, meterL3Panel.Size.Width - 10, meterL3Panel.Size.Height - 10, 5, System.Convert.ToString(scaledValues[3]) + StringTable.Get(46272), meterL3Graphics);
                        // One-sided layout: the minimum is fixed at 0 and only the maximum and
                        // ticks depend on the unit.
                        if (rebuildApparentDial) {
                            meterL1Dial.ScalashiftLR = 60f;
                            meterL1Dial.Coefficent = -1f;
                            meterL1Dial.MinValue = 0f;
                            meterL2Dial.ScalashiftLR = 60f;
                            meterL2Dial.Coefficent = -1f;
                            meterL2Dial.MinValue = 0f;
                            meterL3Dial.ScalashiftLR = 60f;
                            meterL3Dial.Coefficent = -1f;
                            meterL3Dial.MinValue = 0f;
                            switch (apparentMeterUnit) {
                                case 1:
                                    // Unit 1: ratios 5 and 1 give 0 to 10 with large ticks every 5
                                    // and tiny ticks every 0.25. Unit 2 divides by 1000 and unit 3
                                    // multiplies by 1000.
                                    meterL1Dial.MaxValue = 2 * currentRatio * voltageRatio;
                                    meterL1Dial.TickLargeFrequency = currentRatio * voltageRatio;
                                    meterL1Dial.TickSmallFrequency = (float)(0.1 * currentRatio * voltageRatio);
                                    meterL1Dial.TickTinyFrequency = (float)(0.05 * currentRatio * voltageRatio);
                                    meterL2Dial.MaxValue = 2 * currentRatio * voltageRatio;
                                    meterL2Dial.TickLargeFrequency = currentRatio * voltageRatio;
                                    meterL2Dial.TickSmallFrequency = (float)(0.1 * currentRatio * voltageRatio);
                                    meterL2Dial.TickTinyFrequency = (float)(0.05 * currentRatio * voltageRatio);
                                    meterL3Dial.MaxValue = 2 * currentRatio * voltageRatio;
                                    meterL3Dial.TickLargeFrequency = currentRatio * voltageRatio;
                                    meterL3Dial.TickSmallFrequency = (float)(0.1 * currentRatio * voltageRatio);
                                    meterL3Dial.TickTinyFrequency = (float)(0.05 * currentRatio * voltageRatio);
                                    break;
                                case 2:
                                    meterL1Dial.MaxValue = (float)(2 * currentRatio * voltageRatio / 1000d);
                                    meterL1Dial.TickLargeFrequency = (float)(currentRatio * voltageRatio / 1000d);
                                    meterL1Dial.TickSmallFrequency = (float)(0.1 * currentRatio * voltageRatio / 1000d);
                                    meterL1Dial.TickTinyFrequency = (float)(0.05 * currentRatio * voltageRatio / 1000d);
                                    meterL2Dial.MaxValue = (float)(2 * currentRatio * voltageRatio / 1000d);
                                    meterL2Dial.TickLargeFrequency = (float)(currentRatio * voltageRatio / 1000d);
                                    meterL2Dial.TickSmallFrequency = (float)(0.1 * currentRatio * voltageRatio / 1000d);
                                    meterL2Dial.TickTinyFrequency = (float)(0.05 * currentRatio * voltageRatio / 1000d);
                                    meterL3Dial.MaxValue = (float)(2 * currentRatio * voltageRatio / 1000d);
                                    meterL3Dial.TickLargeFrequency = (float)(currentRatio * voltageRatio / 1000d);
                                    meterL3Dial.TickSmallFrequency = (float)(0.1 * currentRatio * voltageRatio / 1000d);
                                    meterL3Dial.TickTinyFrequency = (float)(0.05 * currentRatio * voltageRatio / 1000d);
                                    break;
                                case 3:
                                    meterL1Dial.MaxValue = 2 * currentRatio * voltageRatio * 1000;
                                    meterL1Dial.TickLargeFrequency = currentRatio * voltageRatio * 1000;
                                    meterL1Dial.TickSmallFrequency = (float)(0.1 * currentRatio * voltageRatio * 1000d);
                                    meterL1Dial.TickTinyFrequency = (float)(0.05 * currentRatio * voltageRatio * 1000d);
                                    meterL2Dial.MaxValue = 2 * currentRatio * voltageRatio * 1000;
                                    meterL2Dial.TickLargeFrequency = currentRatio * voltageRatio * 1000;
                                    meterL2Dial.TickSmallFrequency = (float)(0.1 * currentRatio * voltageRatio * 1000d);
                                    meterL2Dial.TickTinyFrequency = (float)(0.05 * currentRatio * voltageRatio * 1000d);
                                    meterL3Dial.MaxValue = 2 * currentRatio * voltageRatio * 1000;
                                    meterL3Dial.TickLargeFrequency = currentRatio * voltageRatio * 1000;
                                    meterL3Dial.TickSmallFrequency = (float)(0.1 * currentRatio * voltageRatio * 1000d);
                                    meterL3Dial.TickTinyFrequency = (float)(0.05 * currentRatio * voltageRatio * 1000d);
                                    break;
                            }
                        }
                        // The rebuildApparentDial handshake also updates the shared
                        // gaugeCurrentRatio.
                        if (currentRatio != gaugeCurrentRatio) {
                            gaugeCurrentRatio = currentRatio;
                            rebuildApparentDial = false;
                        } else {
                            rebuildApparentDial = true;
                        }
                        meterL1Dial.Value = (float)scaledValues[1];
                        meterL2Dial.Value = (float)scaledValues[2];
                        meterL3Dial.Value = (float)scaledValues[3];
                    }
                }
                // On the tab named by StringTable.Get(73478), each phase bar is fixed to a range
                // of -1 to 1 and given its reading in thousandths.
                if (mainTabControl.SelectedTab.Name == StringTable.Get(73478)) {
                    barL1Min = -1d;
                    barL1Max = 1d;
                    // measurements[22] × 0.001f is float arithmetic: raw 985 gives about 0.985 and
                    // raw -400 about -0.4.
                    barL1Value = measurements[22] * 0.001f;
                    barL2Min = -1d;
                    barL2Max = 1d;
                    barL2Value = measurements[23] * 0.001f;
                    barL3Min = -1d;
                    barL3Max = 1d;
                    barL3Value = measurements[24] * 0.001f;
                }
                // The energy cells are drawn only on the tab named by StringTable.Get(121114).
                if (mainTabControl.SelectedTab.Name == StringTable.Get(121114)) {
                    // Each energy value is built by CombineRegisters from three consecutive
                    // registers, starting at the index in its variable name. The triples starting
                    // at 11, at 41 to 58, and at 70 are not read here.
                    long energy02 = CombineRegisters(energyRegisters[2], energyRegisters[3], energyRegisters[4]);
                    long energy05 = CombineRegisters(energyRegisters[5], energyRegisters[6], energyRegisters[7]);
                    long energy08 = CombineRegisters(energyRegisters[8], energyRegisters[9], energyRegisters[10]);
                    long energy14 = CombineRegisters(energyRegisters[14], energyRegisters[15], energyRegisters[16]);
                    long energy17 = CombineRegisters(energyRegisters[17], energyRegisters[18], energyRegisters[19]);
                    long energy20 = CombineRegisters(energyRegisters[20], energyRegisters[21], energyRegisters[22]);
                    long energy23 = CombineRegisters(energyRegisters[23], energyRegisters[24], energyRegisters[25]);
                    long energy26 = CombineRegisters(energyRegisters[26], energyRegisters[27], energyRegisters[28]);
                    long energy29 = CombineRegisters(energyRegisters[29], energyRegisters[30], energyRegisters[31]);
                    long energy32 = CombineRegisters(energyRegisters[32], energyRegisters[33], energyRegisters[34]);
                    long energy35 = CombineRegisters(energyRegisters[35], energyRegisters[36], energyRegisters[37]);
                    long energy38 = CombineRegisters(energyRegisters[38], energyRegisters[39], energyRegisters[40]);
                    long energy61 = CombineRegisters(energyRegisters[61], energyRegisters[62], energyRegisters[63]);
                    long energy64 = CombineRegisters(energyRegisters[64], energyRegisters[65], energyRegisters[66]);
                    long energy67 = CombineRegisters(energyRegisters[67], energyRegisters[68], energyRegisters[69]);
                    long energy73 = CombineRegisters(energyRegisters[73], energyRegisters[74], energyRegisters[75]);
                    long energy76 = CombineRegisters(energyRegisters[76], energyRegisters[77], energyRegisters[78]);
                    long energy79 = CombineRegisters(energyRegisters[79], energyRegisters[80], energyRegisters[81]);
                    long energy82 = CombineRegisters(energyRegisters[82], energyRegisters[83], energyRegisters[84]);
                    long energy85 = CombineRegisters(energyRegisters[85], energyRegisters[86], energyRegisters[87]);
                    long energy88 = CombineRegisters(energyRegisters[88], energyRegisters[89], energyRegisters[90]);
                    long energy91 = CombineRegisters(energyRegisters[91], energyRegisters[92], energyRegisters[93]);
                    long energy94 = CombineRegisters(energyRegisters[94], energyRegisters[95], energyRegisters[96]);
                    long energy97 = CombineRegisters(energyRegisters[97], energyRegisters[98], energyRegisters[99]);
                    // The combined counts are turned into display values by multiplying by
                    // voltageRatio × currentRatio and dividing by 3.6e6. For example, a count of
                    // 7,200,000 with both ratios 1 gives 2.
                    double energyFactor = voltageRatio * currentRatio / 3.6e+06;
                    // Pairs each of the 24 cells with its Graphics by position, so
                    // energyTargets[i] receives energyValues[i].
                    System.Drawing.Graphics[] energyTargets = new System.Drawing.Graphics[24];
                    energyTargets[0] = energyGraphics00;
                    energyTargets[1] = energyGraphics01;
                    energyTargets[2] = energyGraphics02;
                    energyTargets[3] = energyGraphics03;
                    energyTargets[4] = energyGraphics04;
                    energyTargets[5] = energyGraphics05;
                    energyTargets[6] = energyGraphics06;
                    energyTargets[7] = energyGraphics07;
                    energyTargets[8] = energyGraphics08;
                    energyTargets[9] = energyGraphics09;
                    energyTargets[10] = energyGraphics10;
                    energyTargets[11] = energyGraphics11;
                    energyTargets[12] = energyGraphics12;
                    energyTargets[13] = energyGraphics13;
                    energyTargets[14] = energyGraphics14;
                    energyTargets[15] = energyGraphics15;
                    energyTargets[16] = energyGraphics16;
                    energyTargets[17] = energyGraphics17;
                    energyTargets[18] = energyGraphics18;
                    energyTargets[19] = energyGraphics19;
                    energyTargets[20] = energyGraphics20;
                    energyTargets[21] = energyGraphics21;
                    energyTargets[22] = energyGraphics22;
                    energyTargets[23] = energyGraphics23;
                    // Reorders the register triples into display cells. Cells 0 to 2 get triples
                    // 23, 32 and 14, cells 3 to 5 get 82, 91 and 73, and so on, up to cells 21 to
                    // 23 with 64, 67 and 61. Changing a cell's source means editing this mapping,
                    // not the targets.
                    long[] energyValues = new long[24];
                    energyValues[0] = energy23;
                    energyValues[1] = energy32;
                    energyValues[2] = energy14;
                    energyValues[3] = energy82;
                    energyValues[4] = energy91;
                    energyValues[5] = energy73;
                    energyValues[6] = energy26;
                    energyValues[7] = energy35;
                    energyValues[8] = energy17;
                    energyValues[9] = energy85;
                    energyValues[10] = energy94;
                    energyValues[11] = energy76;
                    energyValues[12] = energy29;
                    energyValues[13] = energy38;
                    energyValues[14] = energy20;
                    energyValues[15] = energy88;
                    energyValues[16] = energy97;
                    energyValues[17] = energy79;
                    energyValues[18] = energy05;
                    energyValues[19] = energy08;
                    energyValues[20] = energy02;
                    energyValues[21] = energy64;
                    energyValues[22] = energy67;
                    energyValues[23] = energy61;
                    // Every cell is sized from energyPanel, so all 24 targets share one width and
                    // height.
                    int cellWidth = energyPanel.Size.Width - 2;
                    int cellHeight = energyPanel.Size.Height - 3;
                    // Loops over energyTargets.Length (24), which matches energyValues, so both
                    // arrays must keep the same length.
                    for (int index = 0; index < energyTargets.Length; index++) {
                        // Draws each scaled value, formatted with the format string
                        // StringTable.Get(75528), at a 3-pixel inset with size 9.
                        drawResult = DrawValue(3, 3, cellWidth, cellHeight, 9, (energyValues[index] * energyFactor).ToString(StringTable.Get(75528)), energyTargets[index]);
                    }
                }
                // On the tab named by StringTable.Get(30070), two measurement words are shown as
                // plain text boxes.
                if (mainTabControl.SelectedTab.Name == StringTable.Get(30070)) {
                    // measurements[0] is shown in tenths using float arithmetic: raw 1234 shows
                    // about 123.4.
                    configValue1Text.Text = System.Convert.ToString(measurements[0] * 0.1f);
                    // measurements[1] is shown multiplied by 5: raw 3 shows 15. This is the same
                    // word whose bit 0 drives statusFlag above.
                    configValue2Text.Text = System.Convert.ToString(measurements[1] * 5);
                }
                if (mainTabControl.SelectedTab.Name == StringTable.Get(30070)) {
                    // Shows the third device mode entry as text under the same tab check.
                    configValue3Text.Text = System.Convert.ToString(deviceModes[2]);
                }
                });
            }
        }
    }
}
