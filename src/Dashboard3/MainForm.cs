/*
 * Runs an endless refresh loop for this form. Each pass marshals one block onto the UI thread that
 * redraws the waveform or harmonics view from data already held in fields, then calls
 * ReadDeviceData on the looping thread, then marshals a second block. That second block turns the
 * register arrays into scaled values, labels, dials, gauges, energy figures, stage states and
 * alarm lamps. Scaling follows one pattern: raw words are divided by 10 or 1000 or multiplied by
 * currentRatio, and when bku equals entry 20754 they are multiplied again by blr or voltageRatio,
 * chosen by blq. Some fields written late in a pass, such as currentRatio and bfq, are read early
 * in the next pass, so a few results lag one read behind.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using Norvavan.Tools;
using LicenseGuard;

namespace Dashboard3
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Never returns. Each iteration runs two Invoke delegates with ReadDeviceData between
        /// them, and only an exception ends the loop. Invoke blocks until the UI thread has run the
        /// delegate, so one pass cannot overlap the next. If this method were called on the UI
        /// thread itself, the form's message loop would never get control back. There is no sleep:
        /// the pace of the loop comes only from the time these calls take.
        /// </summary>
        public void RefreshDisplay()
        {
            // Lowers the priority of whichever thread runs the loop. The delegates passed to
            // Invoke still run on the UI thread at that thread's own priority; only ReadDeviceData
            // and the loop overhead run at Lowest.
            Thread.CurrentThread.Priority = ThreadPriority.Lowest;
            // There is no break and no condition. An exception from Invoke or from any called
            // method is the only thing that leaves it, for example once the form's window handle
            // has been destroyed.
            while (true)
            {
                // First UI-thread block. It runs before this pass's ReadDeviceData call, so it
                // draws from whatever the waveform, harmonic and RMS fields hold at that moment.
                this.Invoke((MethodInvoker)delegate {
                // Waveform view. It runs only when the Name of ckn's selected tab equals entry
                // 70968. The C# string == is an ordinal comparison, so a tab with a different Name
                // silently skips the whole view.
                if (ckn.SelectedTab.Name == StringTable.imt(70968))
                {
                    // The six checkboxes map one-to-one onto the visibility arrays: cdh, cdf and
                    // cdi to voltageTraceVisible[0..2], and cda, cdc and cdb to
                    // currentTraceVisible[0..2]. The flags are copied on every pass rather than
                    // from change events, so a click takes effect on the next pass that shows this
                    // tab.
                    if (this.cdh.Checked)
                    {
                        this.voltageTraceVisible[0] = true;
                    }
                    else
                    {
                        this.voltageTraceVisible[0] = false;
                    }
                    if (this.cdf.Checked)
                    {
                        this.voltageTraceVisible[1] = true;
                    }
                    else
                    {
                        this.voltageTraceVisible[1] = false;
                    }
                    if (this.cdi.Checked)
                    {
                        this.voltageTraceVisible[2] = true;
                    }
                    else
                    {
                        this.voltageTraceVisible[2] = false;
                    }
                    if (this.cda.Checked)
                    {
                        this.currentTraceVisible[0] = true;
                    }
                    else
                    {
                        this.currentTraceVisible[0] = false;
                    }
                    if (this.cdc.Checked)
                    {
                        this.currentTraceVisible[1] = true;
                    }
                    else
                    {
                        this.currentTraceVisible[1] = false;
                    }
                    if (this.cdb.Checked)
                    {
                        this.currentTraceVisible[2] = true;
                    }
                    else
                    {
                        this.currentTraceVisible[2] = false;
                    }
                    // The voltage zoom is voltageZoomBar.Value × 0.1, so a bar value of 20 gives
                    // 2.0. The integer Value is promoted to double before the multiply, so nothing
                    // is truncated. The points array passed here is the one the next DrawWaveform
                    // call reads, so the two calls must stay paired in this order.
                    this.ComputeWaveform(this.voltageWaveform, this.voltageZoomBar.Value * 0.1, this.waveformPanel.Size.Width, this.waveformPanel.Size.Height, 5, this.voltageTraceVisible, this.voltageWaveformBounds, this.voltageWaveformPoints);
                    // Draws the voltage traces into waveformGraphics with their own pens and
                    // paths. The boolean argument is true here and false for the current traces,
                    // and it is the only flag that tells the two calls apart.
                    this.DrawWaveform(this.voltageWaveformPens, this.voltageWaveformPoints, this.voltageWaveformPaths, this.voltageTraceVisible, true, this.waveformGraphics);
                    // The current zoom uses the same bar scaling times 3/4. A currentZoomBar value
                    // of 20 gives 20 × 0.1 × 3.0 / 4.0 = 1.5. The same panel size and the constant
                    // 5 are passed as for the voltage traces, so both trace sets share one drawing
                    // area.
                    this.ComputeWaveform(this.currentWaveform, this.currentZoomBar.Value * 0.1 * 3.0 / 4.0, this.waveformPanel.Size.Width, this.waveformPanel.Size.Height, 5, this.currentTraceVisible, this.currentWaveformBounds, this.currentWaveformPoints);
                    this.DrawWaveform(this.currentWaveformPens, this.currentWaveformPoints, this.currentWaveformPaths, this.currentTraceVisible, false, this.waveformGraphics);
                    // The grid is drawn after both trace sets, so it lands on top of them. It
                    // receives the same two bounds arrays that were passed to the ComputeWaveform
                    // calls above, along with the same panel size and the constant 5.
                    this.DrawWaveformGrid(this.waveformPanel.Size.Width, this.waveformPanel.Size.Height, this.voltageWaveformBounds, this.currentWaveformBounds, 5, this.waveformGraphics);
                }
                // Harmonics view, selected by a tab Name equal to entry 70988. Its else branch
                // pairs with this test, not with the waveform test above. So harmonicsUpdated is
                // cleared on every pass where this tab is not showing, including passes that show
                // the waveform tab.
                if (ckn.SelectedTab.Name == StringTable.imt(70988))
                {
                    // XCoordinates[phase, 0] and YCoordinates[phase, 0] for phases 0..2 go to six
                    // fixed labels, with prefixes 71008 and 71016. Convert.ToString formats
                    // doubles with the current culture, so the decimal separator follows the
                    // machine's regional settings.
                    this.ccs.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[0, 0]);
                    this.ccb.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[1, 0]);
                    this.cbk.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[2, 0]);
                    this.cap.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[0, 0]);
                    this.bzy.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[1, 0]);
                    this.bzh.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[2, 0]);
                    // Highlight for sixteen table rows, with selectedHarmonic picking row k
                    // (0..15). Each row has a first three-label group and a second three-label
                    // group, in the same order used by the Text assignments below. bxa decides
                    // which group of row k turns LightGray. Only rows k−1 and k+1 are reset to
                    // White, wrapping between 0 and 15. A value outside 0..15 matches no case and
                    // changes no colour.
                    switch (this.selectedHarmonic)
                    {
                        // Row 0. Its backward neighbour wraps to row 15 (ccf, cbo, cav and cae,
                        // bzn, byw), which is reset here before row 0 is coloured.
                        case 0:
                            this.ccf.BackColor = Color.White;
                            this.cbo.BackColor = Color.White;
                            this.cav.BackColor = Color.White;
                            this.cae.BackColor = Color.White;
                            this.bzn.BackColor = Color.White;
                            this.byw.BackColor = Color.White;
                            // With bxa checked, the first group (ccv, cce, cbn) is gray and the
                            // second group (cac, bzl, byt) is white; unchecked gives the reverse.
                            // Exactly one group of the selected row is gray either way, and it
                            // matches the array charted below.
                            if (this.bxa.Checked)
                            {
                                this.ccv.BackColor = Color.LightGray;
                                this.cce.BackColor = Color.LightGray;
                                this.cbn.BackColor = Color.LightGray;
                                this.cac.BackColor = Color.White;
                                this.bzl.BackColor = Color.White;
                                this.byt.BackColor = Color.White;
                            }
                            else
                            {
                                this.ccv.BackColor = Color.White;
                                this.cce.BackColor = Color.White;
                                this.cbn.BackColor = Color.White;
                                this.cac.BackColor = Color.LightGray;
                                this.bzl.BackColor = Color.LightGray;
                                this.byt.BackColor = Color.LightGray;
                            }
                            // Row 1 is the forward neighbour of row 0, so both of its groups are
                            // reset to White.
                            this.ccu.BackColor = Color.White;
                            this.ccd.BackColor = Color.White;
                            this.cbm.BackColor = Color.White;
                            this.cas.BackColor = Color.White;
                            this.cab.BackColor = Color.White;
                            this.bzk.BackColor = Color.White;
                            break;
                        // Row 1 has the same pattern. Row 0 is reset, row 1 is split by bxa, and
                        // row 2 (cct, ccc, cbl and car, caa, bzj) is reset. Rows 2 to 14 repeat
                        // this with the labels moving one row along each time.
                        case 1:
                            this.ccv.BackColor = Color.White;
                            this.cce.BackColor = Color.White;
                            this.cbn.BackColor = Color.White;
                            this.cac.BackColor = Color.White;
                            this.bzl.BackColor = Color.White;
                            this.byt.BackColor = Color.White;
                            if (this.bxa.Checked)
                            {
                                this.ccu.BackColor = Color.LightGray;
                                this.ccd.BackColor = Color.LightGray;
                                this.cbm.BackColor = Color.LightGray;
                                this.cas.BackColor = Color.White;
                                this.cab.BackColor = Color.White;
                                this.bzk.BackColor = Color.White;
                            }
                            else
                            {
                                this.ccu.BackColor = Color.White;
                                this.ccd.BackColor = Color.White;
                                this.cbm.BackColor = Color.White;
                                this.cas.BackColor = Color.LightGray;
                                this.cab.BackColor = Color.LightGray;
                                this.bzk.BackColor = Color.LightGray;
                            }
                            this.cct.BackColor = Color.White;
                            this.ccc.BackColor = Color.White;
                            this.cbl.BackColor = Color.White;
                            this.car.BackColor = Color.White;
                            this.caa.BackColor = Color.White;
                            this.bzj.BackColor = Color.White;
                            break;
                        // Row 2: it resets row 1, highlights row 2 by bxa, and resets row 3 (ccr,
                        // cca, cbj and caq, bzz, bzi).
                        case 2:
                            this.ccu.BackColor = Color.White;
                            this.ccd.BackColor = Color.White;
                            this.cbm.BackColor = Color.White;
                            this.cas.BackColor = Color.White;
                            this.cab.BackColor = Color.White;
                            this.bzk.BackColor = Color.White;
                            if (this.bxa.Checked)
                            {
                                this.cct.BackColor = Color.LightGray;
                                this.ccc.BackColor = Color.LightGray;
                                this.cbl.BackColor = Color.LightGray;
                                this.car.BackColor = Color.White;
                                this.caa.BackColor = Color.White;
                                this.bzj.BackColor = Color.White;
                            }
                            else
                            {
                                this.cct.BackColor = Color.White;
                                this.ccc.BackColor = Color.White;
                                this.cbl.BackColor = Color.White;
                                this.car.BackColor = Color.LightGray;
                                this.caa.BackColor = Color.LightGray;
                                this.bzj.BackColor = Color.LightGray;
                            }
                            this.ccr.BackColor = Color.White;
                            this.cca.BackColor = Color.White;
                            this.cbj.BackColor = Color.White;
                            this.caq.BackColor = Color.White;
                            this.bzz.BackColor = Color.White;
                            this.bzi.BackColor = Color.White;
                            break;
                        // Row 3: it resets row 2 and row 4 (ccq, cbz, cbi and cao, bzx, bzg)
                        // around the row 3 highlight.
                        case 3:
                            this.cct.BackColor = Color.White;
                            this.ccc.BackColor = Color.White;
                            this.cbl.BackColor = Color.White;
                            this.car.BackColor = Color.White;
                            this.caa.BackColor = Color.White;
                            this.bzj.BackColor = Color.White;
                            if (this.bxa.Checked)
                            {
                                this.ccr.BackColor = Color.LightGray;
                                this.cca.BackColor = Color.LightGray;
                                this.cbj.BackColor = Color.LightGray;
                                this.caq.BackColor = Color.White;
                                this.bzz.BackColor = Color.White;
                                this.bzi.BackColor = Color.White;
                            }
                            else
                            {
                                this.ccr.BackColor = Color.White;
                                this.cca.BackColor = Color.White;
                                this.cbj.BackColor = Color.White;
                                this.caq.BackColor = Color.LightGray;
                                this.bzz.BackColor = Color.LightGray;
                                this.bzi.BackColor = Color.LightGray;
                            }
                            this.ccq.BackColor = Color.White;
                            this.cbz.BackColor = Color.White;
                            this.cbi.BackColor = Color.White;
                            this.cao.BackColor = Color.White;
                            this.bzx.BackColor = Color.White;
                            this.bzg.BackColor = Color.White;
                            break;
                        // Row 4: its neighbours are row 3 and row 5 (ccp, cby, cbh and can, bzw,
                        // bzf).
                        case 4:
                            this.ccr.BackColor = Color.White;
                            this.cca.BackColor = Color.White;
                            this.cbj.BackColor = Color.White;
                            this.caq.BackColor = Color.White;
                            this.bzz.BackColor = Color.White;
                            this.bzi.BackColor = Color.White;
                            if (this.bxa.Checked)
                            {
                                this.ccq.BackColor = Color.LightGray;
                                this.cbz.BackColor = Color.LightGray;
                                this.cbi.BackColor = Color.LightGray;
                                this.cao.BackColor = Color.White;
                                this.bzx.BackColor = Color.White;
                                this.bzg.BackColor = Color.White;
                            }
                            else
                            {
                                this.ccq.BackColor = Color.White;
                                this.cbz.BackColor = Color.White;
                                this.cbi.BackColor = Color.White;
                                this.cao.BackColor = Color.LightGray;
                                this.bzx.BackColor = Color.LightGray;
                                this.bzg.BackColor = Color.LightGray;
                            }
                            this.ccp.BackColor = Color.White;
                            this.cby.BackColor = Color.White;
                            this.cbh.BackColor = Color.White;
                            this.can.BackColor = Color.White;
                            this.bzw.BackColor = Color.White;
                            this.bzf.BackColor = Color.White;
                            break;
                        // Row 5: its neighbours are row 4 and row 6 (ccm, cbv, cbe and cam, bzv,
                        // bze).
                        case 5:
                            this.ccq.BackColor = Color.White;
                            this.cbz.BackColor = Color.White;
                            this.cbi.BackColor = Color.White;
                            this.cao.BackColor = Color.White;
                            this.bzx.BackColor = Color.White;
                            this.bzg.BackColor = Color.White;
                            if (this.bxa.Checked)
                            {
                                this.ccp.BackColor = Color.LightGray;
                                this.cby.BackColor = Color.LightGray;
                                this.cbh.BackColor = Color.LightGray;
                                this.can.BackColor = Color.White;
                                this.bzw.BackColor = Color.White;
                                this.bzf.BackColor = Color.White;
                            }
                            else
                            {
                                this.ccp.BackColor = Color.White;
                                this.cby.BackColor = Color.White;
                                this.cbh.BackColor = Color.White;
                                this.can.BackColor = Color.LightGray;
                                this.bzw.BackColor = Color.LightGray;
                                this.bzf.BackColor = Color.LightGray;
                            }
                            this.ccm.BackColor = Color.White;
                            this.cbv.BackColor = Color.White;
                            this.cbe.BackColor = Color.White;
                            this.cam.BackColor = Color.White;
                            this.bzv.BackColor = Color.White;
                            this.bze.BackColor = Color.White;
                            break;
                        // Row 6: its neighbours are row 5 and row 7 (cco, cbx, cbg and caj, bzs,
                        // bzb).
                        case 6:
                            this.ccp.BackColor = Color.White;
                            this.cby.BackColor = Color.White;
                            this.cbh.BackColor = Color.White;
                            this.can.BackColor = Color.White;
                            this.bzw.BackColor = Color.White;
                            this.bzf.BackColor = Color.White;
                            if (this.bxa.Checked)
                            {
                                this.ccm.BackColor = Color.LightGray;
                                this.cbv.BackColor = Color.LightGray;
                                this.cbe.BackColor = Color.LightGray;
                                this.cam.BackColor = Color.White;
                                this.bzv.BackColor = Color.White;
                                this.bze.BackColor = Color.White;
                            }
                            else
                            {
                                this.ccm.BackColor = Color.White;
                                this.cbv.BackColor = Color.White;
                                this.cbe.BackColor = Color.White;
                                this.cam.BackColor = Color.LightGray;
                                this.bzv.BackColor = Color.LightGray;
                                this.bze.BackColor = Color.LightGray;
                            }
                            this.cco.BackColor = Color.White;
                            this.cbx.BackColor = Color.White;
                            this.cbg.BackColor = Color.White;
                            this.caj.BackColor = Color.White;
                            this.bzs.BackColor = Color.White;
                            this.bzb.BackColor = Color.White;
                            break;
                        // Row 7: its neighbours are row 6 and row 8 (ccn, cbw, cbf and cal, bzu,
                        // bzd).
                        case 7:
                            this.ccm.BackColor = Color.White;
                            this.cbv.BackColor = Color.White;
                            this.cbe.BackColor = Color.White;
                            this.cam.BackColor = Color.White;
                            this.bzv.BackColor = Color.White;
                            this.bze.BackColor = Color.White;
                            if (this.bxa.Checked)
                            {
                                this.cco.BackColor = Color.LightGray;
                                this.cbx.BackColor = Color.LightGray;
                                this.cbg.BackColor = Color.LightGray;
                                this.caj.BackColor = Color.White;
                                this.bzs.BackColor = Color.White;
                                this.bzb.BackColor = Color.White;
                            }
                            else
                            {
                                this.cco.BackColor = Color.White;
                                this.cbx.BackColor = Color.White;
                                this.cbg.BackColor = Color.White;
                                this.caj.BackColor = Color.LightGray;
                                this.bzs.BackColor = Color.LightGray;
                                this.bzb.BackColor = Color.LightGray;
                            }
                            this.ccn.BackColor = Color.White;
                            this.cbw.BackColor = Color.White;
                            this.cbf.BackColor = Color.White;
                            this.cal.BackColor = Color.White;
                            this.bzu.BackColor = Color.White;
                            this.bzd.BackColor = Color.White;
                            break;
                        // Row 8: its neighbours are row 7 and row 9 (ccl, cbu, cbd and cak, bzt,
                        // bzc).
                        case 8:
                            this.cco.BackColor = Color.White;
                            this.cbx.BackColor = Color.White;
                            this.cbg.BackColor = Color.White;
                            this.caj.BackColor = Color.White;
                            this.bzs.BackColor = Color.White;
                            this.bzb.BackColor = Color.White;
                            if (this.bxa.Checked)
                            {
                                this.ccn.BackColor = Color.LightGray;
                                this.cbw.BackColor = Color.LightGray;
                                this.cbf.BackColor = Color.LightGray;
                                this.cal.BackColor = Color.White;
                                this.bzu.BackColor = Color.White;
                                this.bzd.BackColor = Color.White;
                            }
                            else
                            {
                                this.ccn.BackColor = Color.White;
                                this.cbw.BackColor = Color.White;
                                this.cbf.BackColor = Color.White;
                                this.cal.BackColor = Color.LightGray;
                                this.bzu.BackColor = Color.LightGray;
                                this.bzd.BackColor = Color.LightGray;
                            }
                            this.ccl.BackColor = Color.White;
                            this.cbu.BackColor = Color.White;
                            this.cbd.BackColor = Color.White;
                            this.cak.BackColor = Color.White;
                            this.bzt.BackColor = Color.White;
                            this.bzc.BackColor = Color.White;
                            break;
                        // Row 9: its neighbours are row 8 and row 10 (cck, cbt, cbc and cai, bzr,
                        // bza).
                        case 9:
                            this.ccn.BackColor = Color.White;
                            this.cbw.BackColor = Color.White;
                            this.cbf.BackColor = Color.White;
                            this.cal.BackColor = Color.White;
                            this.bzu.BackColor = Color.White;
                            this.bzd.BackColor = Color.White;
                            if (this.bxa.Checked)
                            {
                                this.ccl.BackColor = Color.LightGray;
                                this.cbu.BackColor = Color.LightGray;
                                this.cbd.BackColor = Color.LightGray;
                                this.cak.BackColor = Color.White;
                                this.bzt.BackColor = Color.White;
                                this.bzc.BackColor = Color.White;
                            }
                            else
                            {
                                this.ccl.BackColor = Color.White;
                                this.cbu.BackColor = Color.White;
                                this.cbd.BackColor = Color.White;
                                this.cak.BackColor = Color.LightGray;
                                this.bzt.BackColor = Color.LightGray;
                                this.bzc.BackColor = Color.LightGray;
                            }
                            this.cck.BackColor = Color.White;
                            this.cbt.BackColor = Color.White;
                            this.cbc.BackColor = Color.White;
                            this.cai.BackColor = Color.White;
                            this.bzr.BackColor = Color.White;
                            this.bza.BackColor = Color.White;
                            break;
                        // Row 10: its neighbours are row 9 and row 11 (ccj, cbs, cbb and cah, bzq,
                        // byz).
                        case 10:
                            this.ccl.BackColor = Color.White;
                            this.cbu.BackColor = Color.White;
                            this.cbd.BackColor = Color.White;
                            this.cak.BackColor = Color.White;
                            this.bzt.BackColor = Color.White;
                            this.bzc.BackColor = Color.White;
                            if (this.bxa.Checked)
                            {
                                this.cck.BackColor = Color.LightGray;
                                this.cbt.BackColor = Color.LightGray;
                                this.cbc.BackColor = Color.LightGray;
                                this.cai.BackColor = Color.White;
                                this.bzr.BackColor = Color.White;
                                this.bza.BackColor = Color.White;
                            }
                            else
                            {
                                this.cck.BackColor = Color.White;
                                this.cbt.BackColor = Color.White;
                                this.cbc.BackColor = Color.White;
                                this.cai.BackColor = Color.LightGray;
                                this.bzr.BackColor = Color.LightGray;
                                this.bza.BackColor = Color.LightGray;
                            }
                            this.ccj.BackColor = Color.White;
                            this.cbs.BackColor = Color.White;
                            this.cbb.BackColor = Color.White;
                            this.cah.BackColor = Color.White;
                            this.bzq.BackColor = Color.White;
                            this.byz.BackColor = Color.White;
                            break;
                        // Row 11: its neighbours are row 10 and row 12 (ccg, cbp, cay and cag,
                        // bzp, byy).
                        case 11:
                            this.cck.BackColor = Color.White;
                            this.cbt.BackColor = Color.White;
                            this.cbc.BackColor = Color.White;
                            this.cai.BackColor = Color.White;
                            this.bzr.BackColor = Color.White;
                            this.bza.BackColor = Color.White;
                            if (this.bxa.Checked)
                            {
                                this.ccj.BackColor = Color.LightGray;
                                this.cbs.BackColor = Color.LightGray;
                                this.cbb.BackColor = Color.LightGray;
                                this.cah.BackColor = Color.White;
                                this.bzq.BackColor = Color.White;
                                this.byz.BackColor = Color.White;
                            }
                            else
                            {
                                this.ccj.BackColor = Color.White;
                                this.cbs.BackColor = Color.White;
                                this.cbb.BackColor = Color.White;
                                this.cah.BackColor = Color.LightGray;
                                this.bzq.BackColor = Color.LightGray;
                                this.byz.BackColor = Color.LightGray;
                            }
                            this.ccg.BackColor = Color.White;
                            this.cbp.BackColor = Color.White;
                            this.cay.BackColor = Color.White;
                            this.cag.BackColor = Color.White;
                            this.bzp.BackColor = Color.White;
                            this.byy.BackColor = Color.White;
                            break;
                        // Row 12: its neighbours are row 11 and row 13 (cci, cbr, cba and cad,
                        // bzm, byv).
                        case 12:
                            this.ccj.BackColor = Color.White;
                            this.cbs.BackColor = Color.White;
                            this.cbb.BackColor = Color.White;
                            this.cah.BackColor = Color.White;
                            this.bzq.BackColor = Color.White;
                            this.byz.BackColor = Color.White;
                            if (this.bxa.Checked)
                            {
                                this.ccg.BackColor = Color.LightGray;
                                this.cbp.BackColor = Color.LightGray;
                                this.cay.BackColor = Color.LightGray;
                                this.cag.BackColor = Color.White;
                                this.bzp.BackColor = Color.White;
                                this.byy.BackColor = Color.White;
                            }
                            else
                            {
                                this.ccg.BackColor = Color.White;
                                this.cbp.BackColor = Color.White;
                                this.cay.BackColor = Color.White;
                                this.cag.BackColor = Color.LightGray;
                                this.bzp.BackColor = Color.LightGray;
                                this.byy.BackColor = Color.LightGray;
                            }
                            this.cci.BackColor = Color.White;
                            this.cbr.BackColor = Color.White;
                            this.cba.BackColor = Color.White;
                            this.cad.BackColor = Color.White;
                            this.bzm.BackColor = Color.White;
                            this.byv.BackColor = Color.White;
                            break;
                        // Row 13: its neighbours are row 12 and row 14 (cch, cbq, caz and caf,
                        // bzo, byx).
                        case 13:
                            this.ccg.BackColor = Color.White;
                            this.cbp.BackColor = Color.White;
                            this.cay.BackColor = Color.White;
                            this.cag.BackColor = Color.White;
                            this.bzp.BackColor = Color.White;
                            this.byy.BackColor = Color.White;
                            if (this.bxa.Checked)
                            {
                                this.cci.BackColor = Color.LightGray;
                                this.cbr.BackColor = Color.LightGray;
                                this.cba.BackColor = Color.LightGray;
                                this.cad.BackColor = Color.White;
                                this.bzm.BackColor = Color.White;
                                this.byv.BackColor = Color.White;
                            }
                            else
                            {
                                this.cci.BackColor = Color.White;
                                this.cbr.BackColor = Color.White;
                                this.cba.BackColor = Color.White;
                                this.cad.BackColor = Color.LightGray;
                                this.bzm.BackColor = Color.LightGray;
                                this.byv.BackColor = Color.LightGray;
                            }
                            this.cch.BackColor = Color.White;
                            this.cbq.BackColor = Color.White;
                            this.caz.BackColor = Color.White;
                            this.caf.BackColor = Color.White;
                            this.bzo.BackColor = Color.White;
                            this.byx.BackColor = Color.White;
                            break;
                        // Row 14: its neighbours are row 13 and row 15.
                        case 14:
                            this.cci.BackColor = Color.White;
                            this.cbr.BackColor = Color.White;
                            this.cba.BackColor = Color.White;
                            this.cad.BackColor = Color.White;
                            this.bzm.BackColor = Color.White;
                            this.byv.BackColor = Color.White;
                            if (this.bxa.Checked)
                            {
                                this.cch.BackColor = Color.LightGray;
                                this.cbq.BackColor = Color.LightGray;
                                this.caz.BackColor = Color.LightGray;
                                this.caf.BackColor = Color.White;
                                this.bzo.BackColor = Color.White;
                                this.byx.BackColor = Color.White;
                            }
                            else
                            {
                                this.cch.BackColor = Color.White;
                                this.cbq.BackColor = Color.White;
                                this.caz.BackColor = Color.White;
                                this.caf.BackColor = Color.LightGray;
                                this.bzo.BackColor = Color.LightGray;
                                this.byx.BackColor = Color.LightGray;
                            }
                            // Case 14 resets row 15, which is the same set of labels that case 0
                            // resets as its wrapped backward neighbour.
                            this.ccf.BackColor = Color.White;
                            this.cbo.BackColor = Color.White;
                            this.cav.BackColor = Color.White;
                            this.cae.BackColor = Color.White;
                            this.bzn.BackColor = Color.White;
                            this.byw.BackColor = Color.White;
                            break;
                        // Row 15, the last row. Its forward neighbour wraps to row 0 (ccv, cce,
                        // cbn and cac, bzl, byt), which is reset at the end of this case.
                        case 15:
                            this.cch.BackColor = Color.White;
                            this.cbq.BackColor = Color.White;
                            this.caz.BackColor = Color.White;
                            this.caf.BackColor = Color.White;
                            this.bzo.BackColor = Color.White;
                            this.byx.BackColor = Color.White;
                            if (this.bxa.Checked)
                            {
                                this.ccf.BackColor = Color.LightGray;
                                this.cbo.BackColor = Color.LightGray;
                                this.cav.BackColor = Color.LightGray;
                                this.cae.BackColor = Color.White;
                                this.bzn.BackColor = Color.White;
                                this.byw.BackColor = Color.White;
                            }
                            else
                            {
                                this.ccf.BackColor = Color.White;
                                this.cbo.BackColor = Color.White;
                                this.cav.BackColor = Color.White;
                                this.cae.BackColor = Color.LightGray;
                                this.bzn.BackColor = Color.LightGray;
                                this.byw.BackColor = Color.LightGray;
                            }
                            this.ccv.BackColor = Color.White;
                            this.cce.BackColor = Color.White;
                            this.cbn.BackColor = Color.White;
                            this.cac.BackColor = Color.White;
                            this.bzl.BackColor = Color.White;
                            this.byt.BackColor = Color.White;
                            break;
                    }
                    // This is set true on every pass that shows the harmonics tab. Nothing in this
                    // method sets it back to false.
                    this.harmonicsVisible = true;
                    // The chart draws the array that matches the gray group: Velocities when bxa
                    // is checked, Accelerations otherwise. Both calls pass the chart panel size,
                    // selectedHarmonic, the constant 5 and harmonicsScaleCheck.Checked, so only
                    // the data array differs.
                    if (this.bxa.Checked)
                    {
                        this.DrawHarmonicsChart(this.Velocities, this.harmonicsChartPanel.Size.Width, this.harmonicsChartPanel.Size.Height, this.selectedHarmonic, 5, this.harmonicsScaleCheck.Checked, this.harmonicsChartGraphics);
                    }
                    else
                    {
                        this.DrawHarmonicsChart(this.Accelerations, this.harmonicsChartPanel.Size.Width, this.harmonicsChartPanel.Size.Height, this.selectedHarmonic, 5, this.harmonicsScaleCheck.Checked, this.harmonicsChartGraphics);
                    }
                    // With bxo checked, the first group of row k shows Velocities[phase, k] and
                    // the second group shows Accelerations[phase, k], for phases 0..2 and rows
                    // 0..15, all with prefix 71024. Both arrays must be at least [3, 16]. A
                    // smaller array throws IndexOutOfRangeException inside Invoke, and the
                    // exception surfaces on the refresh thread and ends the loop.
                    if (this.bxo.Checked)
                    {
                        // Row 0 of the first group, one phase per label. The following lines step
                        // through rows 1..15 in the same phase order.
                        this.ccv.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[0, 0]);
                        this.cce.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[1, 0]);
                        this.cbn.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[2, 0]);
                        this.ccu.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[0, 1]);
                        this.ccd.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[1, 1]);
                        this.cbm.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[2, 1]);
                        this.cct.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[0, 2]);
                        this.ccc.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[1, 2]);
                        this.cbl.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[2, 2]);
                        this.ccr.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[0, 3]);
                        this.cca.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[1, 3]);
                        this.cbj.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[2, 3]);
                        this.ccq.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[0, 4]);
                        this.cbz.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[1, 4]);
                        this.cbi.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[2, 4]);
                        this.ccp.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[0, 5]);
                        this.cby.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[1, 5]);
                        this.cbh.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[2, 5]);
                        this.ccm.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[0, 6]);
                        this.cbv.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[1, 6]);
                        this.cbe.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[2, 6]);
                        this.cco.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[0, 7]);
                        this.cbx.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[1, 7]);
                        this.cbg.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[2, 7]);
                        this.ccn.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[0, 8]);
                        this.cbw.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[1, 8]);
                        this.cbf.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[2, 8]);
                        this.ccl.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[0, 9]);
                        this.cbu.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[1, 9]);
                        this.cbd.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[2, 9]);
                        this.cck.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[0, 10]);
                        this.cbt.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[1, 10]);
                        this.cbc.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[2, 10]);
                        this.ccj.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[0, 11]);
                        this.cbs.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[1, 11]);
                        this.cbb.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[2, 11]);
                        this.ccg.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[0, 12]);
                        this.cbp.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[1, 12]);
                        this.cay.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[2, 12]);
                        this.cci.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[0, 13]);
                        this.cbr.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[1, 13]);
                        this.cba.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[2, 13]);
                        this.cch.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[0, 14]);
                        this.cbq.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[1, 14]);
                        this.caz.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[2, 14]);
                        this.ccf.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[0, 15]);
                        this.cbo.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[1, 15]);
                        this.cav.Text = StringTable.imt(71024) + Convert.ToString(this.Velocities[2, 15]);
                        // The second group starts here, with the same row and phase order but
                        // using Accelerations instead of Velocities.
                        this.cac.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[0, 0]);
                        this.bzl.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[1, 0]);
                        this.byt.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[2, 0]);
                        this.cas.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[0, 1]);
                        this.cab.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[1, 1]);
                        this.bzk.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[2, 1]);
                        this.car.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[0, 2]);
                        this.caa.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[1, 2]);
                        this.bzj.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[2, 2]);
                        this.caq.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[0, 3]);
                        this.bzz.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[1, 3]);
                        this.bzi.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[2, 3]);
                        this.cao.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[0, 4]);
                        this.bzx.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[1, 4]);
                        this.bzg.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[2, 4]);
                        this.can.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[0, 5]);
                        this.bzw.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[1, 5]);
                        this.bzf.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[2, 5]);
                        this.cam.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[0, 6]);
                        this.bzv.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[1, 6]);
                        this.bze.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[2, 6]);
                        this.caj.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[0, 7]);
                        this.bzs.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[1, 7]);
                        this.bzb.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[2, 7]);
                        this.cal.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[0, 8]);
                        this.bzu.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[1, 8]);
                        this.bzd.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[2, 8]);
                        this.cak.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[0, 9]);
                        this.bzt.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[1, 9]);
                        this.bzc.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[2, 9]);
                        this.cai.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[0, 10]);
                        this.bzr.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[1, 10]);
                        this.bza.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[2, 10]);
                        this.cah.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[0, 11]);
                        this.bzq.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[1, 11]);
                        this.byz.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[2, 11]);
                        this.cag.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[0, 12]);
                        this.bzp.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[1, 12]);
                        this.byy.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[2, 12]);
                        this.cad.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[0, 13]);
                        this.bzm.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[1, 13]);
                        this.byv.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[2, 13]);
                        this.caf.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[0, 14]);
                        this.bzo.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[1, 14]);
                        this.byx.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[2, 14]);
                        this.cae.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[0, 15]);
                        this.bzn.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[1, 15]);
                        this.byw.Text = StringTable.imt(71024) + Convert.ToString(this.Accelerations[2, 15]);
                    }
                    else
                    {
                        // With bxo unchecked, row 0 shows voltageRms[0..2] and currentRms[0..2]
                        // rather than harmonic 0. Rows 1..15 show XCoordinates and YCoordinates.
                        // The prefixes change to 71008 and 71016, the same ones used by the six
                        // row-0 labels at the top of this block.
                        this.ccv.Text = StringTable.imt(71008) + Convert.ToString(this.voltageRms[0]);
                        this.cce.Text = StringTable.imt(71008) + Convert.ToString(this.voltageRms[1]);
                        this.cbn.Text = StringTable.imt(71008) + Convert.ToString(this.voltageRms[2]);
                        // Rows 1..15 of the first group come from XCoordinates. XCoordinates[*, 0]
                        // appears only in ccs, ccb and cbk above, not in this table.
                        this.ccu.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[0, 1]);
                        this.ccd.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[1, 1]);
                        this.cbm.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[2, 1]);
                        this.cct.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[0, 2]);
                        this.ccc.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[1, 2]);
                        this.cbl.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[2, 2]);
                        this.ccr.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[0, 3]);
                        this.cca.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[1, 3]);
                        this.cbj.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[2, 3]);
                        this.ccq.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[0, 4]);
                        this.cbz.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[1, 4]);
                        this.cbi.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[2, 4]);
                        this.ccp.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[0, 5]);
                        this.cby.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[1, 5]);
                        this.cbh.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[2, 5]);
                        this.ccm.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[0, 6]);
                        this.cbv.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[1, 6]);
                        this.cbe.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[2, 6]);
                        this.cco.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[0, 7]);
                        this.cbx.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[1, 7]);
                        this.cbg.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[2, 7]);
                        this.ccn.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[0, 8]);
                        this.cbw.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[1, 8]);
                        this.cbf.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[2, 8]);
                        this.ccl.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[0, 9]);
                        this.cbu.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[1, 9]);
                        this.cbd.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[2, 9]);
                        this.cck.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[0, 10]);
                        this.cbt.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[1, 10]);
                        this.cbc.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[2, 10]);
                        this.ccj.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[0, 11]);
                        this.cbs.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[1, 11]);
                        this.cbb.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[2, 11]);
                        this.ccg.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[0, 12]);
                        this.cbp.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[1, 12]);
                        this.cay.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[2, 12]);
                        this.cci.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[0, 13]);
                        this.cbr.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[1, 13]);
                        this.cba.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[2, 13]);
                        this.cch.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[0, 14]);
                        this.cbq.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[1, 14]);
                        this.caz.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[2, 14]);
                        this.ccf.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[0, 15]);
                        this.cbo.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[1, 15]);
                        this.cav.Text = StringTable.imt(71008) + Convert.ToString(this.XCoordinates[2, 15]);
                        // Row 0 of the second group uses currentRms, and rows 1..15 use
                        // YCoordinates, mirroring the first group's layout.
                        this.cac.Text = StringTable.imt(71016) + Convert.ToString(this.currentRms[0]);
                        this.bzl.Text = StringTable.imt(71016) + Convert.ToString(this.currentRms[1]);
                        this.byt.Text = StringTable.imt(71016) + Convert.ToString(this.currentRms[2]);
                        this.cas.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[0, 1]);
                        this.cab.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[1, 1]);
                        this.bzk.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[2, 1]);
                        this.car.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[0, 2]);
                        this.caa.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[1, 2]);
                        this.bzj.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[2, 2]);
                        this.caq.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[0, 3]);
                        this.bzz.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[1, 3]);
                        this.bzi.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[2, 3]);
                        this.cao.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[0, 4]);
                        this.bzx.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[1, 4]);
                        this.bzg.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[2, 4]);
                        this.can.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[0, 5]);
                        this.bzw.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[1, 5]);
                        this.bzf.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[2, 5]);
                        this.cam.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[0, 6]);
                        this.bzv.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[1, 6]);
                        this.bze.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[2, 6]);
                        this.caj.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[0, 7]);
                        this.bzs.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[1, 7]);
                        this.bzb.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[2, 7]);
                        this.cal.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[0, 8]);
                        this.bzu.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[1, 8]);
                        this.bzd.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[2, 8]);
                        this.cak.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[0, 9]);
                        this.bzt.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[1, 9]);
                        this.bzc.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[2, 9]);
                        this.cai.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[0, 10]);
                        this.bzr.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[1, 10]);
                        this.bza.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[2, 10]);
                        this.cah.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[0, 11]);
                        this.bzq.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[1, 11]);
                        this.byz.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[2, 11]);
                        this.cag.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[0, 12]);
                        this.bzp.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[1, 12]);
                        this.byy.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[2, 12]);
                        this.cad.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[0, 13]);
                        this.bzm.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[1, 13]);
                        this.byv.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[2, 13]);
                        this.caf.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[0, 14]);
                        this.bzo.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[1, 14]);
                        this.byx.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[2, 14]);
                        this.cae.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[0, 15]);
                        this.bzn.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[1, 15]);
                        this.byw.Text = StringTable.imt(71016) + Convert.ToString(this.YCoordinates[2, 15]);
                    }
                }
                else
                {
                    // Reached whenever the harmonics tab is not the selected tab, so the flag is
                    // cleared on each such pass.
                    this.harmonicsUpdated = false;
                }
                });
                // Runs on the looping thread, outside Invoke, so the UI thread is free while it
                // works. The second block below reads Scores, counterWords, settingWords,
                // energyRegisters and the stage word arrays as they stand when this call returns.
                this.ReadDeviceData();
                // Second UI-thread block. It converts raw words into displayed values and updates
                // each view whose tab is selected. Steps without a tab check run on every pass
                // regardless of tab: status labels, logging, the energy-ratio classification,
                // stage lamps and alarm rows.
                this.Invoke((MethodInvoker)delegate {
                // ApplyCurrentRatio runs one pass after a ratio change is read, because
                // currentRatio still holds the previous pass's Scores[0] at this point. Example:
                // pass N reads Scores[0] = 50 and sets currentRatio = 50 two lines down. Pass N+1
                // sees appliedCurrentRatio ≠ 50, calls ApplyCurrentRatio, records 50, and only
                // then reloads currentRatio.
                if (this.appliedCurrentRatio != this.currentRatio)
                {
                    this.ApplyCurrentRatio();
                    this.appliedCurrentRatio = this.currentRatio;
                }
                // currentRatio multiplies currents, powers, stage values and energyFactor below,
                // so this assignment must stay ahead of all of those uses. Every scaled value
                // later in this pass already uses the newly read ratio.
                this.currentRatio = this.Scores[0];
                // Two 16-bit words combine with the high word first: counterWords[0] = 1 and
                // counterWords[1] = 2 give (1 << 16) | 2 = 65538. A negative signed word makes
                // Convert.ToUInt32 throw OverflowException instead of wrapping. A low word above
                // 0xFFFF would overlap the high half.
                this.counterValue1 = ((Convert.ToUInt32(this.counterWords[0]) << 16) | Convert.ToUInt32(this.counterWords[1]));
                // The second counter combines words 2 and 3 in the same high/low order.
                this.counterValue2 = ((Convert.ToUInt32(this.counterWords[2]) << 16) | Convert.ToUInt32(this.counterWords[3]));
                // Bit 0 of Scores[1] alone sets statusFlag. The same bit is read again below
                // through statusBits to choose bwj's text.
                if ((this.Scores[1] & 1) == 0)
                {
                    this.statusFlag = false;
                }
                else
                {
                    this.statusFlag = true;
                }
                // statusFlag picks entry 71032 or 71066 for bpe, looked up through Language, and
                // colours bnn Maroon or DarkGray to match.
                if (this.statusFlag)
                {
                    this.bpe.Text = Language.getInstance().GetString(StringTable.imt(71032));
                    this.bnn.BackColor = Color.Maroon;
                }
                else
                {
                    this.bpe.Text = Language.getInstance().GetString(StringTable.imt(71066));
                    this.bnn.BackColor = Color.DarkGray;
                }
                // bfq is reassigned from settingWords[11] much later in this block. This test
                // therefore sees the value from the previous pass, or the field's initial value on
                // the first pass.
                if (this.bfq == 0)
                {
                    this.bwn.Text = Language.getInstance().GetString(StringTable.imt(71100));
                }
                else
                {
                    this.bwn.Text = Language.getInstance().GetString(StringTable.imt(71140));
                }
                // Scores[1] read as a bit field. The tests below use bits 0, 1, 2, 3, 4, 5, 10, 11
                // and 12, and the group of bits 13 to 15.
                uint statusBits = Convert.ToUInt32(this.Scores[1]);
                // Bit 2 alone chooses bwl's text: 71180 when clear, 71220 when set.
                if ((statusBits >> 2 & 1u) == 0u)
                {
                    this.bwl.Text = Language.getInstance().GetString(StringTable.imt(71180));
                }
                else
                {
                    this.bwl.Text = Language.getInstance().GetString(StringTable.imt(71220));
                }
                // bwk has three outcomes. Bit 4 clear gives 71260. With bit 4 set, bit 5 clear
                // gives 71300 and bit 5 set gives 71340. Bit 5 matters here only when bit 4 is
                // set.
                if ((statusBits >> 4 & 1u) == 0u)
                {
                    this.bwk.Text = Language.getInstance().GetString(StringTable.imt(71260));
                }
                else
                {
                    if ((statusBits >> 5 & 1u) == 0u)
                    {
                        this.bwk.Text = Language.getInstance().GetString(StringTable.imt(71300));
                    }
                    else
                    {
                        this.bwk.Text = Language.getInstance().GetString(StringTable.imt(71340));
                    }
                }
                // (statusBits >> 13) & 7 equals 7 only when bits 13, 14 and 15 are all set, as in
                // 0xE000. In that case bwo, bwp and bwm follow bits 10, 11 and 12 directly.
                // Otherwise each of the three is first gated by its own bit (13, 14 or 15) and
                // shows 71626 when that bit is clear.
                if ((statusBits >> 13 & 7u) == 7u)
                {
                    // In the all-set case, bit 10 drives bwo, bit 11 drives bwp and bit 12 drives
                    // bwm. A set bit gives 71380 and a clear bit gives 71422.
                    if ((statusBits >> 10 & 1u) != 0u)
                    {
                        this.bwo.Text = Language.getInstance().GetString(StringTable.imt(71380));
                    }
                    else
                    {
                        this.bwo.Text = Language.getInstance().GetString(StringTable.imt(71422));
                    }
                    if ((statusBits >> 11 & 1u) != 0u)
                    {
                        this.bwp.Text = Language.getInstance().GetString(StringTable.imt(71380));
                    }
                    else
                    {
                        this.bwp.Text = Language.getInstance().GetString(StringTable.imt(71422));
                    }
                    if ((statusBits >> 12 & 1u) != 0u)
                    {
                        this.bwm.Text = Language.getInstance().GetString(StringTable.imt(71380));
                    }
                    else
                    {
                        this.bwm.Text = Language.getInstance().GetString(StringTable.imt(71422));
                    }
                    // bwj priority in the all-set case. Bit 3 set wins with 71584. Otherwise bit 0
                    // set gives 71544. Otherwise bit 1 decides between 71464 (set) and 71504
                    // (clear). Example: statusBits = 0xE00A has bits 1 and 3 set, so bwj gets
                    // 71584 and bit 1 is never looked at.
                    if ((statusBits >> 3 & 1u) == 0u)
                    {
                        if ((statusBits & 1u) == 0u)
                        {
                            if ((statusBits >> 1 & 1u) != 0u)
                            {
                                this.bwj.Text = Language.getInstance().GetString(StringTable.imt(71464));
                            }
                            else
                            {
                                this.bwj.Text = Language.getInstance().GetString(StringTable.imt(71504));
                            }
                        }
                        else
                        {
                            this.bwj.Text = Language.getInstance().GetString(StringTable.imt(71544));
                        }
                    }
                    else
                    {
                        this.bwj.Text = Language.getInstance().GetString(StringTable.imt(71584));
                    }
                }
                else
                {
                    // Partial case, where bit 13 gates bwo. With 0x2400 (bits 13 and 10), (0x2400
                    // >> 13) & 7 is 1, so this branch runs and bwo gets 71380. With 0x0400 alone,
                    // bwo gets 71626 even though bit 10 is set, because bit 13 is clear.
                    if ((statusBits >> 13 & 1u) != 0u)
                    {
                        if ((statusBits >> 10 & 1u) != 0u)
                        {
                            this.bwo.Text = Language.getInstance().GetString(StringTable.imt(71380));
                        }
                        else
                        {
                            this.bwo.Text = Language.getInstance().GetString(StringTable.imt(71422));
                        }
                    }
                    else
                    {
                        this.bwo.Text = Language.getInstance().GetString(StringTable.imt(71626));
                    }
                    // Bit 14 gates bwp in the same way, and bit 11 gives its state when the gate
                    // is open.
                    if ((statusBits >> 14 & 1u) != 0u)
                    {
                        if ((statusBits >> 11 & 1u) != 0u)
                        {
                            this.bwp.Text = Language.getInstance().GetString(StringTable.imt(71380));
                        }
                        else
                        {
                            this.bwp.Text = Language.getInstance().GetString(StringTable.imt(71422));
                        }
                    }
                    else
                    {
                        this.bwp.Text = Language.getInstance().GetString(StringTable.imt(71626));
                    }
                    // Bit 15 gates bwm, and bit 12 gives its state.
                    if ((statusBits >> 15 & 1u) != 0u)
                    {
                        if ((statusBits >> 12 & 1u) != 0u)
                        {
                            this.bwm.Text = Language.getInstance().GetString(StringTable.imt(71380));
                        }
                        else
                        {
                            this.bwm.Text = Language.getInstance().GetString(StringTable.imt(71422));
                        }
                    }
                    else
                    {
                        this.bwm.Text = Language.getInstance().GetString(StringTable.imt(71626));
                    }
                    // Outside the all-set case, bwj depends only on bit 0. Bits 1 and 3 are not
                    // consulted here, and a clear bit 0 gives 71668, which none of the all-set
                    // paths uses.
                    if ((statusBits & 1u) == 0u)
                    {
                        this.bwj.Text = Language.getInstance().GetString(StringTable.imt(71668));
                    }
                    else
                    {
                        this.bwj.Text = Language.getInstance().GetString(StringTable.imt(71544));
                    }
                }
                // Scores[44] is the high word and Scores[45] the low word of bfx. Scores[60] and
                // Scores[61] form bfy the same way. Example: 2 and 10 give (2 << 16) | 10 =
                // 131082.
                this.bfx = ((Convert.ToUInt32(this.Scores[44]) << 16) | Convert.ToUInt32(this.Scores[45]));
                this.bfy = ((Convert.ToUInt32(this.Scores[60]) << 16) | Convert.ToUInt32(this.Scores[61]));
                // btf receives a 1000 ms interval and a Start call on every pass, not just once.
                this.btf.Interval = 1000;
                this.btf.Start();
                // Scores[31] is drawn unscaled with suffix 46272 into bdf. The rectangle is inset
                // 3 px at left and top and shrunk by 2 in width and 3 in height. drawResult is
                // overwritten by every DrawValue call in this block, so only the last call's
                // result survives a pass.
                this.drawResult = this.DrawValue(3, 3, this.btg.Size.Width - 2, this.btg.Size.Height - 3, 3, Convert.ToString(this.Scores[31]) + StringTable.imt(46272), this.bdf);
                // Scores[30] is in tenths: 500 is drawn as 50 and 499 as 49.9. Dividing by 10.0
                // makes the result floating point, so no integer truncation occurs.
                this.drawResult = this.DrawValue(3, 3, this.frequencyPanel.Size.Width - 2, this.frequencyPanel.Size.Height - 3, 4, Convert.ToString(this.Scores[30] / 10.0) + StringTable.imt(46272), this.frequencyGraphics);
                // cmi is shown only when bku contains entry 71710. Hiding it also unchecks it, so
                // for any other bku every later cmi.Checked test in this block takes the unchecked
                // path.
                if (this.bku.Contains(StringTable.imt(71710)))
                {
                    this.cmi.Visible = true;
                }
                else
                {
                    this.cmi.Visible = false;
                    this.cmi.Checked = false;
                }
                // Every DiagnosticLog.gnx call in this block passes entry 71722 first, a second
                // entry, and an object array. The logged values are the same fields used for
                // display at that point, so the log follows the block's order of computation.
                Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(71760), new object[0]);
                // The same equality of bku with entry 20754 selects the extra blr or voltageRatio
                // scaling in each measurement section below. Entry 71880 is logged on that path
                // and 71934 otherwise, each with bku itself.
                if (this.bku == StringTable.imt(20754))
                {
                    Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(71880), new object[]
                    {
                        this.bku
                    });
                }
                else
                {
                    Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(71934), new object[]
                    {
                        this.bku
                    });
                }
                // blp, blq and blr are logged one by one. blq and blr are the selector and
                // multiplier used in every bku-dependent scaling block.
                Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(72000), new object[]
                {
                    this.blp
                });
                Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(72044), new object[]
                {
                    this.blq
                });
                Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(72110), new object[]
                {
                    this.blr
                });
                // voltageRatio, blt and blr are logged together. blt appears nowhere else in this
                // method.
                Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(72188), new object[]
                {
                    this.voltageRatio,
                    this.blt,
                    this.blr
                });
                Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(72322), new object[]
                {
                    this.currentRatio
                });
                // The raw words behind the two voltage sources are logged before any scaling:
                // Scores[90..92] here, and Scores[2..4] on the next call.
                Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(72382), new object[]
                {
                    this.Scores[90],
                    this.Scores[91],
                    this.Scores[92]
                });
                Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(72496), new object[]
                {
                    this.Scores[2],
                    this.Scores[3],
                    this.Scores[4]
                });
                // A fresh four-element array for each quantity. Index 0 starts at 0 and indices
                // 1..3 hold the three phase values, so nothing carries over from the previous
                // quantity.
                this.Weights = new double[4];
                // The source registers depend on cmi. Checked uses Scores[90..92] and unchecked
                // uses Scores[2..4], both in tenths, so 2301 becomes 230.1. cmi.Text is also
                // rewritten on each pass, from entry 72646 or 70898.
                if (this.cmi.Checked)
                {
                    Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(72612), new object[0]);
                    this.cmi.Text = Language.getInstance().GetString(StringTable.imt(72646));
                    // Dividing by 10.0 after the (double) cast keeps the fraction. Integer
                    // division would turn 2301 into 230.
                    this.Weights[1] = (double)this.Scores[90] / 10.0;
                    this.Weights[2] = (double)this.Scores[91] / 10.0;
                    this.Weights[3] = (double)this.Scores[92] / 10.0;
                    Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(72670), new object[]
                    {
                        this.Weights[1],
                        this.Weights[2],
                        this.Weights[3]
                    });
                    // Called with 0.0 as the second argument, before the optional bku scaling.
                    // ScaleToUnit runs again after that scaling.
                    this.ScaleToUnit(this.Weights, 0.0);
                }
                else
                {
                    // The unchecked path logs entry 72764, where the checked path logs 72612, then
                    // logs the three scaled phases with the same 72670 entry.
                    Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(72764), new object[0]);
                    this.cmi.Text = Language.getInstance().GetString(StringTable.imt(70898));
                    this.Weights[1] = (double)this.Scores[2] / 10.0;
                    this.Weights[2] = (double)this.Scores[3] / 10.0;
                    this.Weights[3] = (double)this.Scores[4] / 10.0;
                    Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(72670), new object[]
                    {
                        this.Weights[1],
                        this.Weights[2],
                        this.Weights[3]
                    });
                    this.ScaleToUnit(this.Weights, 0.0);
                }
                // Extra scaling when bku equals entry 20754. blq = 0 multiplies each phase by blr,
                // blq = 1 or 2 by voltageRatio, and any other blq leaves the values unchanged;
                // ScaleToUnit then runs again. Example: 230.1 with blq = 1 and voltageRatio = 100
                // becomes 23010. The same block recurs for powers, energy and stage values.
                if (this.bku == StringTable.imt(20754))
                {
                    if (this.blq == 0)
                    {
                        this.Weights[1] *= (double)this.blr;
                        this.Weights[2] *= (double)this.blr;
                        this.Weights[3] *= (double)this.blr;
                    }
                    else if (this.blq == 1 || this.blq == 2)
                    {
                        this.Weights[1] *= this.voltageRatio;
                        this.Weights[2] *= this.voltageRatio;
                        this.Weights[3] *= this.voltageRatio;
                    }
                    this.ScaleToUnit(this.Weights, 0.0);
                }
                // Logs the final voltages after every scaling step, with entry 72800.
                Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(72800), new object[]
                {
                    this.Weights[1],
                    this.Weights[2],
                    this.Weights[3]
                });
                // The unit label is updated on every pass, but the three value panels are redrawn
                // only when the selected tab is entry 31546.
                this.ShowUnit(this.Weights[0], StringTable.imt(13194), this.voltageUnitLabel);
                if (ckn.SelectedTab.Name == StringTable.imt(31546))
                {
                    // The panels are inset 5 px and shrunk by 10 px in each dimension. Suffix
                    // 35804 follows the number, formatted with the current culture.
                    this.drawResult = this.DrawValue(5, 5, this.voltageL1Panel.Size.Width - 10, this.voltageL1Panel.Size.Height - 10, 5, Convert.ToString(this.Weights[1]) + StringTable.imt(35804), this.voltageL1Graphics);
                    this.drawResult = this.DrawValue(5, 5, this.voltageL2Panel.Size.Width - 10, this.voltageL2Panel.Size.Height - 10, 5, Convert.ToString(this.Weights[2]) + StringTable.imt(35804), this.voltageL2Graphics);
                    this.drawResult = this.DrawValue(5, 5, this.voltageL3Panel.Size.Width - 10, this.voltageL3Panel.Size.Height - 10, 5, Convert.ToString(this.Weights[3]) + StringTable.imt(35804), this.voltageL3Graphics);
                }
                // Logs the raw current registers Scores[5..7] before currentRatio is applied.
                Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(72878), new object[]
                {
                    this.Scores[5],
                    this.Scores[6],
                    this.Scores[7]
                });
                this.Weights = new double[4];
                // Current = register × currentRatio / 1000, so 2500 with a currentRatio of 40
                // gives 100. Currents get no bku scaling in this section.
                this.Weights[1] = (double)this.Scores[5] * this.currentRatio / 1000.0;
                this.Weights[2] = (double)this.Scores[6] * this.currentRatio / 1000.0;
                this.Weights[3] = (double)this.Scores[7] * this.currentRatio / 1000.0;
                Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(72972), new object[]
                {
                    this.Weights[1],
                    this.Weights[2],
                    this.Weights[3]
                });
                // The second argument is currentRatio × 6.0, which is 240 for a ratio of 40. This
                // is the only ScaleToUnit call in this method with a non-zero second argument.
                this.ScaleToUnit(this.Weights, this.currentRatio * 6.0);
                // The current unit label uses entry 35886 and, like the voltage label, is set
                // regardless of tab.
                this.ShowUnit(this.Weights[0], StringTable.imt(35886), this.currentUnitLabel);
                if (ckn.SelectedTab.Name == StringTable.imt(31546))
                {
                    // Current panels are drawn only on tab 31546, with the same 5 px inset and
                    // font argument as the voltage panels.
                    this.drawResult = this.DrawValue(5, 5, this.currentL1Panel.Size.Width - 10, this.currentL1Panel.Size.Height - 10, 5, Convert.ToString(this.Weights[1]) + StringTable.imt(35804), this.currentL1Graphics);
                    this.drawResult = this.DrawValue(5, 5, this.currentL2Panel.Size.Width - 10, this.currentL2Panel.Size.Height - 10, 5, Convert.ToString(this.Weights[2]) + StringTable.imt(35804), this.currentL2Graphics);
                    this.drawResult = this.DrawValue(5, 5, this.currentL3Panel.Size.Width - 10, this.currentL3Panel.Size.Height - 10, 5, Convert.ToString(this.Weights[3]) + StringTable.imt(35804), this.currentL3Graphics);
                }
                // Logs the raw active-power registers Scores[8..10].
                Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(73062), new object[]
                {
                    this.Scores[8],
                    this.Scores[9],
                    this.Scores[10]
                });
                this.Weights = new double[4];
                // Power = register × currentRatio, with no division: 150 × 40 = 6000 before any
                // bku scaling. Compare the currents, which divide by 1000.
                this.Weights[1] = (double)this.Scores[8] * this.currentRatio;
                this.Weights[2] = (double)this.Scores[9] * this.currentRatio;
                this.Weights[3] = (double)this.Scores[10] * this.currentRatio;
                // Same bku and blq scaling as the voltages. Both branches end in ScaleToUnit with
                // 0.0, so the only difference is the multiply.
                if (this.bku == StringTable.imt(20754))
                {
                    if (this.blq == 0)
                    {
                        this.Weights[1] *= (double)this.blr;
                        this.Weights[2] *= (double)this.blr;
                        this.Weights[3] *= (double)this.blr;
                    }
                    else if (this.blq == 1 || this.blq == 2)
                    {
                        this.Weights[1] *= this.voltageRatio;
                        this.Weights[2] *= this.voltageRatio;
                        this.Weights[3] *= this.voltageRatio;
                    }
                    this.ScaleToUnit(this.Weights, 0.0);
                } else
                    this.ScaleToUnit(this.Weights, 0.0);
                Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(73172), new object[]
                {
                    this.Weights[1],
                    this.Weights[2],
                    this.Weights[3]
                });
                // The active-power unit label uses entry 35940.
                this.ShowUnit(this.Weights[0], StringTable.imt(35940), this.activePowerUnitLabel);
                if (ckn.SelectedTab.Name == StringTable.imt(31546))
                {
                    this.drawResult = this.DrawValue(5, 5, this.activePowerL1Panel.Size.Width - 10, this.activePowerL1Panel.Size.Height - 10, 5, Convert.ToString(this.Weights[1]) + StringTable.imt(35804), this.activePowerL1Graphics);
                    this.drawResult = this.DrawValue(5, 5, this.activePowerL2Panel.Size.Width - 10, this.activePowerL2Panel.Size.Height - 10, 5, Convert.ToString(this.Weights[2]) + StringTable.imt(35804), this.activePowerL2Graphics);
                    this.drawResult = this.DrawValue(5, 5, this.activePowerL3Panel.Size.Width - 10, this.activePowerL3Panel.Size.Height - 10, 5, Convert.ToString(this.Weights[3]) + StringTable.imt(35804), this.activePowerL3Graphics);
                }
                // A fresh array for the reactive quantity, created before logging its raw
                // registers Scores[11..13].
                this.Weights = new double[4];
                Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(73266), new object[]
                {
                    this.Scores[11],
                    this.Scores[12],
                    this.Scores[13]
                });
                // Reactive values are register × currentRatio, scaled like the active power.
                this.Weights[1] = (double)this.Scores[11] * this.currentRatio;
                this.Weights[2] = (double)this.Scores[12] * this.currentRatio;
                this.Weights[3] = (double)this.Scores[13] * this.currentRatio;
                if (this.bku == StringTable.imt(20754))
                {
                    if (this.blq == 0)
                    {
                        this.Weights[1] *= (double)this.blr;
                        this.Weights[2] *= (double)this.blr;
                        this.Weights[3] *= (double)this.blr;
                    }
                    else if (this.blq == 1 || this.blq == 2)
                    {
                        this.Weights[1] *= this.voltageRatio;
                        this.Weights[2] *= this.voltageRatio;
                        this.Weights[3] *= this.voltageRatio;
                    }
                    // Here the result of ScaleToUnit is stored in Weights[0], and both ShowUnit
                    // and ShowReactiveUnits below receive that stored value.
                    this.Weights[0] = this.ScaleToUnit(this.Weights, 0.0);
                } else
                    this.Weights[0] = this.ScaleToUnit(this.Weights, 0.0);
                Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(73380), new object[]
                {
                    this.Weights[1],
                    this.Weights[2],
                    this.Weights[3]
                });
                this.ShowUnit(this.Weights[0], StringTable.imt(1712), this.reactivePowerUnitLabel);
                // ShowReactiveUnits receives the same Weights[0] and label entry 1712 as the
                // ShowUnit call on the line above.
                this.ShowReactiveUnits(this.Weights[0], StringTable.imt(1712));
                if (ckn.SelectedTab.Name == StringTable.imt(31546))
                {
                    this.drawResult = this.DrawValue(5, 5, this.reactivePowerL1Panel.Size.Width - 10, this.reactivePowerL1Panel.Size.Height - 10, 5, Convert.ToString(this.Weights[1]) + StringTable.imt(35804), this.reactivePowerL1Graphics);
                    this.drawResult = this.DrawValue(5, 5, this.reactivePowerL2Panel.Size.Width - 10, this.reactivePowerL2Panel.Size.Height - 10, 5, Convert.ToString(this.Weights[2]) + StringTable.imt(35804), this.reactivePowerL2Graphics);
                    this.drawResult = this.DrawValue(5, 5, this.reactivePowerL3Panel.Size.Width - 10, this.reactivePowerL3Panel.Size.Height - 10, 5, Convert.ToString(this.Weights[3]) + StringTable.imt(35804), this.reactivePowerL3Graphics);
                }
                // On the tab named by entry 73478, the same reactive values also go to three
                // compensation panels. These use a 3 px inset and suffix 46272 instead of 35804.
                if (ckn.SelectedTab.Name == StringTable.imt(73478))
                {
                    this.drawResult = this.DrawValue(3, 3, this.compensationReactiveL1Panel.Size.Width - 2, this.compensationReactiveL1Panel.Size.Height - 2, 5, Convert.ToString(this.Weights[1]) + StringTable.imt(46272), this.compensationReactiveL1Graphics);
                    this.drawResult = this.DrawValue(3, 3, this.compensationReactiveL2Panel.Size.Width - 2, this.compensationReactiveL2Panel.Size.Height - 2, 5, Convert.ToString(this.Weights[2]) + StringTable.imt(46272), this.compensationReactiveL2Graphics);
                    this.drawResult = this.DrawValue(3, 3, this.compensationReactiveL3Panel.Size.Width - 2, this.compensationReactiveL3Panel.Size.Height - 2, 5, Convert.ToString(this.Weights[3]) + StringTable.imt(46272), this.compensationReactiveL3Graphics);
                }
                // Logs the raw apparent-power registers Scores[14..16].
                Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(73498), new object[]
                {
                    this.Scores[14],
                    this.Scores[15],
                    this.Scores[16]
                });
                this.Weights = new double[4];
                // Apparent values are register × currentRatio, followed by the same bku and blq
                // scaling.
                this.Weights[1] = (double)this.Scores[14] * this.currentRatio;
                this.Weights[2] = (double)this.Scores[15] * this.currentRatio;
                this.Weights[3] = (double)this.Scores[16] * this.currentRatio;
                if (this.bku == StringTable.imt(20754))
                {
                    if (this.blq == 0)
                    {
                        this.Weights[1] *= (double)this.blr;
                        this.Weights[2] *= (double)this.blr;
                        this.Weights[3] *= (double)this.blr;
                    }
                    else if (this.blq == 1 || this.blq == 2)
                    {
                        this.Weights[1] *= this.voltageRatio;
                        this.Weights[2] *= this.voltageRatio;
                        this.Weights[3] *= this.voltageRatio;
                    }
                    this.ScaleToUnit(this.Weights, 0.0);
                }
                else
                    this.ScaleToUnit(this.Weights, 0.0);
                Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(73612), new object[]
                {
                    this.Weights[1],
                    this.Weights[2],
                    this.Weights[3]
                });
                // The apparent-power unit label uses entry 36030.
                this.ShowUnit(this.Weights[0], StringTable.imt(36030), this.apparentPowerUnitLabel);
                if (ckn.SelectedTab.Name == StringTable.imt(31546))
                {
                    this.drawResult = this.DrawValue(5, 5, this.apparentPowerL1Panel.Size.Width - 10, this.apparentPowerL1Panel.Size.Height - 10, 5, Convert.ToString(this.Weights[1]) + StringTable.imt(35804), this.apparentPowerL1Graphics);
                    this.drawResult = this.DrawValue(5, 5, this.apparentPowerL2Panel.Size.Width - 10, this.apparentPowerL2Panel.Size.Height - 10, 5, Convert.ToString(this.Weights[2]) + StringTable.imt(35804), this.apparentPowerL2Graphics);
                    this.drawResult = this.DrawValue(5, 5, this.apparentPowerL3Panel.Size.Width - 10, this.apparentPowerL3Panel.Size.Height - 10, 5, Convert.ToString(this.Weights[3]) + StringTable.imt(35804), this.apparentPowerL3Graphics);
                }
                // The compensation load panels show Scores[21..23] unscaled, with prefix 71024 and
                // suffix 46272. The load gauges and ckk, ckl and ckm below use the same three
                // registers.
                if (ckn.SelectedTab.Name == StringTable.imt(73478))
                {
                    this.drawResult = this.DrawValue(3, 3, this.compensationLoadL1Panel.Size.Width - 2, this.compensationLoadL1Panel.Size.Height - 2, 5, StringTable.imt(71024) + Convert.ToString(this.Scores[21]) + StringTable.imt(46272), this.compensationLoadL1Graphics);
                    this.drawResult = this.DrawValue(3, 3, this.compensationLoadL2Panel.Size.Width - 2, this.compensationLoadL2Panel.Size.Height - 2, 5, StringTable.imt(71024) + Convert.ToString(this.Scores[22]) + StringTable.imt(46272), this.compensationLoadL2Graphics);
                    this.drawResult = this.DrawValue(3, 3, this.compensationLoadL3Panel.Size.Width - 2, this.compensationLoadL3Panel.Size.Height - 2, 5, StringTable.imt(71024) + Convert.ToString(this.Scores[23]) + StringTable.imt(46272), this.compensationLoadL3Graphics);
                }
                // Logs the raw power-factor registers Scores[17..19].
                Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(73710), new object[]
                {
                    this.Scores[17],
                    this.Scores[18],
                    this.Scores[19]
                });
                // Power-factor registers are in thousandths: 985 becomes 0.985 and −500 becomes
                // −0.5. The strings are stored regardless of tab and are logged after the panels.
                this.powerFactorL1Text = Convert.ToString(this.Scores[17] / 1000.0);
                this.powerFactorL2Text = Convert.ToString(this.Scores[18] / 1000.0);
                this.powerFactorL3Text = Convert.ToString(this.Scores[19] / 1000.0);
                if (ckn.SelectedTab.Name == StringTable.imt(31546))
                {
                    // The power-factor panels use font argument 6 and suffix 46272, and recompute
                    // the same division instead of reusing the stored strings.
                    this.drawResult = this.DrawValue(5, 5, this.powerFactorL1Panel.Size.Width - 10, this.powerFactorL1Panel.Size.Height - 10, 6, Convert.ToString(this.Scores[17] / 1000.0) + StringTable.imt(46272), this.powerFactorL1Graphics);
                    this.drawResult = this.DrawValue(5, 5, this.powerFactorL2Panel.Size.Width - 10, this.powerFactorL2Panel.Size.Height - 10, 6, Convert.ToString(this.Scores[18] / 1000.0) + StringTable.imt(46272), this.powerFactorL2Graphics);
                    this.drawResult = this.DrawValue(5, 5, this.powerFactorL3Panel.Size.Width - 10, this.powerFactorL3Panel.Size.Height - 10, 6, Convert.ToString(this.Scores[19] / 1000.0) + StringTable.imt(46272), this.powerFactorL3Graphics);
                }
                Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(73812), new object[]
                {
                    this.powerFactorL1Text,
                    this.powerFactorL2Text,
                    this.powerFactorL3Text
                });
                // bgc and bgd are the limits compared later with the percentage ratios bgf, bgh,
                // bgj, bgl and bgg, bgi, bgk, bgm.
                this.bgc = this.settingWords[3];
                this.bgd = this.settingWords[4];
                // Bit 5 of Scores[1], the same bit that picks bwk's text when bit 4 is set,
                // chooses settingWords[0] or settingWords[1]. The chosen value is only logged.
                int selectedThreshold = 0;
                if ((this.Scores[1] >> 5 & 1) == 0)
                {
                    selectedThreshold = this.settingWords[0];
                }
                else
                {
                    selectedThreshold = this.settingWords[1];
                }
                Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(73890), new object[]
                {
                    this.bgc,
                    this.bgd,
                    selectedThreshold
                });
                // Load gauges, drawn only on tab 31546. Each phase is drawn as a scale first and
                // then its needle on the same graphics.
                if (ckn.SelectedTab.Name == StringTable.imt(31546))
                {
                    // Band limits come from register pairs 70/71, 72/73 and 74/75, passed through
                    // GaugeValueAngle and shifted by −180, with −5 on the first limit and +5 on
                    // the second. The needle uses Scores[21..23] through the same function, minus
                    // 1. The centre is integer division, so a width of 101 gives 50.
                    this.DrawGaugeScale(this.loadGaugeL1Panel.Width / 2, this.loadGaugeL1Panel.Height / 2, this.loadGaugeL1Panel.Height / 3, this.loadGaugeL1Panel.Height / 10, 0, this.GaugeValueAngle(this.Scores[70]) - 180 - 5, this.GaugeValueAngle(this.Scores[71]) - 180 + 5, 180, 2, this.loadGaugeL1Graphics);
                    this.DrawGaugeNeedle(this.loadGaugeL1Panel.Width / 2, this.loadGaugeL1Panel.Height / 2, this.loadGaugeL1Panel.Height / 3, this.loadGaugeL1Panel.Height / 10, 0, this.GaugeValueAngle(this.Scores[70]) - 180 - 5, this.GaugeValueAngle(this.Scores[71]) - 180 + 5, 180, 3, this.GaugeValueAngle(this.Scores[21]) - 1, this.loadGaugeL1Graphics);
                    // Phase 2 uses the same geometry with registers 72/73 and needle register 22.
                    // The scale and needle calls must keep identical arguments apart from the last
                    // ones, or the needle will not line up with its scale.
                    this.DrawGaugeScale(this.loadGaugeL2Panel.Width / 2, this.loadGaugeL2Panel.Height / 2, this.loadGaugeL2Panel.Height / 3, this.loadGaugeL2Panel.Height / 10, 0, this.GaugeValueAngle(this.Scores[72]) - 180 - 5, this.GaugeValueAngle(this.Scores[73]) - 180 + 5, 180, 2, this.loadGaugeL2Graphics);
                    this.DrawGaugeNeedle(this.loadGaugeL2Panel.Width / 2, this.loadGaugeL2Panel.Height / 2, this.loadGaugeL2Panel.Height / 3, this.loadGaugeL2Panel.Height / 10, 0, this.GaugeValueAngle(this.Scores[72]) - 180 - 5, this.GaugeValueAngle(this.Scores[73]) - 180 + 5, 180, 3, this.GaugeValueAngle(this.Scores[22]) - 1, this.loadGaugeL2Graphics);
                    this.DrawGaugeScale(this.loadGaugeL3Panel.Width / 2, this.loadGaugeL3Panel.Height / 2, this.loadGaugeL3Panel.Height / 3, this.loadGaugeL3Panel.Height / 10, 0, this.GaugeValueAngle(this.Scores[74]) - 180 - 5, this.GaugeValueAngle(this.Scores[75]) - 180 + 5, 180, 2, this.loadGaugeL3Graphics);
                    this.DrawGaugeNeedle(this.loadGaugeL3Panel.Width / 2, this.loadGaugeL3Panel.Height / 2, this.loadGaugeL3Panel.Height / 3, this.loadGaugeL3Panel.Height / 10, 0, this.GaugeValueAngle(this.Scores[74]) - 180 - 5, this.GaugeValueAngle(this.Scores[75]) - 180 + 5, 180, 3, this.GaugeValueAngle(this.Scores[23]) - 1, this.loadGaugeL3Graphics);
                }
                // Meter area. Each of cif, cie, cid, cic and cib, if checked, fills the same three
                // meter panels and the same dials ciw, chr and chp. The tests are independent ifs,
                // so when several are checked each runs in turn and the last one in this order
                // leaves the final picture.
                if (ckn.SelectedTab.Name == StringTable.imt(31546))
                {
                    // Voltage meter. chk, chj and chi get entry 36096, and the chn, chm and chl
                    // captions depend on cmi in the same way as the source registers.
                    if (this.cif.Checked)
                    {
                        this.Weights = new double[4];
                        this.chk.Text = StringTable.imt(36096);
                        this.chj.Text = StringTable.imt(36096);
                        this.chi.Text = StringTable.imt(36096);
                        if (this.cmi.Checked)
                        {
                            this.chn.Text = StringTable.imt(36190);
                            this.chm.Text = StringTable.imt(36218);
                            this.chl.Text = StringTable.imt(74004);
                            // The (float) cast rounds to single precision before storing into the
                            // double array. So 2301 / 10.0 = 230.1 is kept as 230.100006103515625,
                            // and the extra digits can appear in the text drawn into the meter
                            // panels.
                            this.Weights[1] = (float)((double)this.Scores[90] / 10.0);
                            this.Weights[2] = (float)((double)this.Scores[91] / 10.0);
                            this.Weights[3] = (float)((double)this.Scores[92] / 10.0);
                            this.ScaleToUnit(this.Weights, 0.0);
                        }
                        else
                        {
                            // With cmi unchecked, the captions use entries 29230, 29204 and 29178,
                            // the same ones the other four meters set.
                            this.chn.Text = StringTable.imt(29230);
                            this.chm.Text = StringTable.imt(29204);
                            this.chl.Text = StringTable.imt(29178);
                            this.Weights[1] = (float)((double)this.Scores[2] / 10.0);
                            this.Weights[2] = (float)((double)this.Scores[3] / 10.0);
                            this.Weights[3] = (float)((double)this.Scores[4] / 10.0);
                            this.ScaleToUnit(this.Weights, 0.0);
                        }
                        // Same bku and blq scaling as the voltage section, applied to the
                        // float-rounded values.
                        if (this.bku == StringTable.imt(20754))
                        {
                            if (this.blq == 0)
                            {
                                this.Weights[1] *= (double)this.blr;
                                this.Weights[2] *= (double)this.blr;
                                this.Weights[3] *= (double)this.blr;
                            }
                            else if (this.blq == 1 || this.blq == 2)
                            {
                                this.Weights[1] *= this.voltageRatio;
                                this.Weights[2] *= this.voltageRatio;
                                this.Weights[3] *= this.voltageRatio;
                            }
                            this.ScaleToUnit(this.Weights, 0.0);
                        }
                        Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(74018), new object[]
                        {
                            this.Weights[1],
                            this.Weights[2],
                            this.Weights[3]
                        });
                        // ShowMeterUnits receives Weights[0], which no line in this path assigns
                        // directly.
                        this.ShowMeterUnits(this.Weights[0], StringTable.imt(36096));
                        this.drawResult = this.DrawValue(5, 5, this.meterL1Panel.Size.Width - 10, this.meterL1Panel.Size.Height - 10, 5, Convert.ToString(this.Weights[1]) + StringTable.imt(46272), this.meterL1Graphics);
                        this.drawResult = this.DrawValue(5, 5, this.meterL2Panel.Size.Width - 10, this.meterL2Panel.Size.Height - 10, 5, Convert.ToString(this.Weights[2]) + StringTable.imt(46272), this.meterL2Graphics);
                        this.drawResult = this.DrawValue(5, 5, this.meterL3Panel.Size.Width - 10, this.meterL3Panel.Size.Height - 10, 5, Convert.ToString(this.Weights[3]) + StringTable.imt(46272), this.meterL3Graphics);
                        // When rebuildVoltageDial is set, ciw gets a one-sided scale: ScalashiftLR
                        // 60, Coefficent −1, minimum 0, and a maximum from DialMaximum over the
                        // current Weights. The two cmi branches differ only in the logged entry
                        // and in cmi's text.
                        if (this.rebuildVoltageDial)
                        {
                            this.ciw.ScalashiftLR = 60f;
                            this.ciw.Coefficent = -1f;
                            this.ciw.MinValue = 0f;
                            if (this.cmi.Checked)
                            {
                                float maximum = this.DialMaximum(this.Weights);
                                Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(74122), new object[]
                                {
                                    maximum
                                });
                                this.cmi.Text = Language.getInstance().GetString(StringTable.imt(72646));
                                this.ciw.MaxValue = (float)maximum;
                            }
                            else
                            {
                                float maximum = this.DialMaximum(this.Weights);
                                Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(74202), new object[]
                                {
                                    maximum
                                });
                                this.cmi.Text = Language.getInstance().GetString(StringTable.imt(70898));
                                this.ciw.MaxValue = (float)maximum;
                            }
                            // Called after ciw is fully configured. Its first fraction is 0.2
                            // here, while the other four meters pass 0.25.
                            this.ShareDialScale(this.ciw, this.chr, this.chp, 0.2, 0.04, 0.02);
                        }
                        // gaugeVoltageRatio follows voltageRatio whenever the two differ.
                        // rebuildVoltageDial is left true after this if/else, so the next pass
                        // with this meter checked reconfigures ciw again.
                        if (this.voltageRatio != this.gaugeVoltageRatio)
                        {
                            this.gaugeVoltageRatio = this.voltageRatio;
                            this.rebuildVoltageDial = true;
                        }
                        else
                        {
                            this.rebuildVoltageDial = true;
                        }
                        // Values are pushed after any rescale, narrowed from double to float:
                        // phase 1 to ciw, phase 2 to chr and phase 3 to chp.
                        this.ciw.Value = (float)this.Weights[1];
                        this.chr.Value = (float)this.Weights[2];
                        this.chp.Value = (float)this.Weights[3];
                    }
                    // Current meter. It uses the same registers and scaling as the current section
                    // above (× 0.001 is the same as / 1000). Here ScaleToUnit gets 0.0, and its
                    // result is stored in Weights[0] for ShowMeterUnits.
                    if (this.cie.Checked)
                    {
                        this.chn.Text = StringTable.imt(29230);
                        this.chm.Text = StringTable.imt(29204);
                        this.chl.Text = StringTable.imt(29178);
                        this.Weights = new double[4];
                        this.Weights[1] = (double)this.Scores[5] * this.currentRatio * 0.001;
                        this.Weights[2] = (double)this.Scores[6] * this.currentRatio * 0.001;
                        this.Weights[3] = (double)this.Scores[7] * this.currentRatio * 0.001;
                        Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(74284), new object[]
                        {
                            this.Weights[1],
                            this.Weights[2],
                            this.Weights[3]
                        });
                        // Stores the ScaleToUnit result in Weights[0], which is then passed to
                        // ShowMeterUnits with label entry 36118.
                        this.Weights[0] = this.ScaleToUnit(this.Weights, 0.0);
                        this.ShowMeterUnits(this.Weights[0], StringTable.imt(36118));
                        this.drawResult = this.DrawValue(5, 5, this.meterL1Panel.Size.Width - 10, this.meterL1Panel.Size.Height - 10, 5, Convert.ToString(this.Weights[1]) + StringTable.imt(46272), this.meterL1Graphics);
                        this.drawResult = this.DrawValue(5, 5, this.meterL2Panel.Size.Width - 10, this.meterL2Panel.Size.Height - 10, 5, Convert.ToString(this.Weights[2]) + StringTable.imt(46272), this.meterL2Graphics);
                        this.drawResult = this.DrawValue(5, 5, this.meterL3Panel.Size.Width - 10, this.meterL3Panel.Size.Height - 10, 5, Convert.ToString(this.Weights[3]) + StringTable.imt(46272), this.meterL3Graphics);
                        // The current dial gets the same one-sided settings as the voltage dial,
                        // and minimum 0 is set after the maximum here. ShareDialScale receives
                        // 0.25, 0.04 and 0.02.
                        if (this.rebuildCurrentDial)
                        {
                            this.ciw.ScalashiftLR = 60f;
                            this.ciw.Coefficent = -1f;
                            float maximum = this.DialMaximum(this.Weights);
                            Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(74388), new object[]
                            {
                                maximum
                            });
                            this.ciw.MaxValue = (float)maximum;
                            this.ciw.MinValue = 0f;
                            this.ShareDialScale(this.ciw, this.chr, this.chp, 0.25, 0.04, 0.02);
                        }
                        // gaugeCurrentRatio is shared by the current, active, reactive and
                        // apparent meters. An update made by one of them is seen by the others
                        // later in the same pass.
                        if (this.currentRatio != this.gaugeCurrentRatio)
                        {
                            this.gaugeCurrentRatio = this.currentRatio;
                            this.rebuildCurrentDial = true;
                        }
                        else
                        {
                            this.rebuildCurrentDial = true;
                        }
                        this.ciw.Value = (float)this.Weights[1];
                        this.chr.Value = (float)this.Weights[2];
                        this.chp.Value = (float)this.Weights[3];
                    }
                    // Active-power meter. It uses Scores[8..10] × currentRatio, then the bku and
                    // blq scaling, the same as the active-power section above.
                    if (this.cid.Checked)
                    {
                        this.chn.Text = StringTable.imt(29230);
                        this.chm.Text = StringTable.imt(29204);
                        this.chl.Text = StringTable.imt(29178);
                        this.Weights = new double[4];
                        this.Weights[1] = (double)this.Scores[8] * this.currentRatio;
                        this.Weights[2] = (double)this.Scores[9] * this.currentRatio;
                        this.Weights[3] = (double)this.Scores[10] * this.currentRatio;
                        if (this.bku == StringTable.imt(20754))
                        {
                            if (this.blq == 0)
                            {
                                this.Weights[1] *= (double)this.blr;
                                this.Weights[2] *= (double)this.blr;
                                this.Weights[3] *= (double)this.blr;
                            }
                            else if (this.blq == 1 || this.blq == 2)
                            {
                                this.Weights[1] *= this.voltageRatio;
                                this.Weights[2] *= this.voltageRatio;
                                this.Weights[3] *= this.voltageRatio;
                            }
                            this.ScaleToUnit(this.Weights, 0.0);
                        } else
                            this.ScaleToUnit(this.Weights, 0.0);
                        Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(74452), new object[]
                        {
                            this.Weights[1],
                            this.Weights[2],
                            this.Weights[3]
                        });
                        // ShowMeterUnits uses label entry 36140 for this meter.
                        this.ShowMeterUnits(this.Weights[0], StringTable.imt(36140));
                        this.drawResult = this.DrawValue(5, 5, this.meterL1Panel.Size.Width - 10, this.meterL1Panel.Size.Height - 10, 5, Convert.ToString(this.Weights[1]) + StringTable.imt(46272), this.meterL1Graphics);
                        this.drawResult = this.DrawValue(5, 5, this.meterL2Panel.Size.Width - 10, this.meterL2Panel.Size.Height - 10, 5, Convert.ToString(this.Weights[2]) + StringTable.imt(46272), this.meterL2Graphics);
                        this.drawResult = this.DrawValue(5, 5, this.meterL3Panel.Size.Width - 10, this.meterL3Panel.Size.Height - 10, 5, Convert.ToString(this.Weights[3]) + StringTable.imt(46272), this.meterL3Graphics);
                        // Same one-sided dial settings as the current meter, but here the maximum
                        // is computed before ScalashiftLR and Coefficent are set.
                        if (this.rebuildActiveDial)
                        {
                            float maximum = this.DialMaximum(this.Weights);
                            Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(74574), new object[]
                            {
                                maximum
                            });
                            this.ciw.ScalashiftLR = 60f;
                            this.ciw.Coefficent = -1f;
                            this.ciw.MaxValue = (float)maximum;
                            this.ciw.MinValue = 0f;
                            this.ShareDialScale(this.ciw, this.chr, this.chp, 0.25, 0.04, 0.02);
                        }
                        if (this.currentRatio != this.gaugeCurrentRatio)
                        {
                            this.gaugeCurrentRatio = this.currentRatio;
                            this.rebuildActiveDial = true;
                        }
                        else
                        {
                            this.rebuildActiveDial = true;
                        }
                        this.ciw.Value = (float)this.Weights[1];
                        this.chr.Value = (float)this.Weights[2];
                        this.chp.Value = (float)this.Weights[3];
                    }
                    // Reactive meter. It uses Scores[11..13] × currentRatio, with the same
                    // optional bku scaling.
                    if (this.cic.Checked)
                    {
                        this.chn.Text = StringTable.imt(29230);
                        this.chm.Text = StringTable.imt(29204);
                        this.chl.Text = StringTable.imt(29178);
                        this.Weights = new double[4];
                        this.Weights[1] = (double)this.Scores[11] * this.currentRatio;
                        this.Weights[2] = (double)this.Scores[12] * this.currentRatio;
                        this.Weights[3] = (double)this.Scores[13] * this.currentRatio;
                        if (this.bku == StringTable.imt(20754))
                        {
                            if (this.blq == 0)
                            {
                                this.Weights[1] *= (double)this.blr;
                                this.Weights[2] *= (double)this.blr;
                                this.Weights[3] *= (double)this.blr;
                            }
                            else if (this.blq == 1 || this.blq == 2)
                            {
                                this.Weights[1] *= this.voltageRatio;
                                this.Weights[2] *= this.voltageRatio;
                                this.Weights[3] *= this.voltageRatio;
                            }
                            this.ScaleToUnit(this.Weights, 0.0);
                        } else
                        this.ScaleToUnit(this.Weights, 0.0);
                        Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(74654), new object[]
                        {
                            this.Weights[1],
                            this.Weights[2],
                            this.Weights[3]
                        });
                        // ShowMeterUnits uses entry 1712, the same label entry as the reactive
                        // unit label above.
                        this.ShowMeterUnits(this.Weights[0], StringTable.imt(1712));
                        this.drawResult = this.DrawValue(5, 5, this.meterL1Panel.Size.Width - 10, this.meterL1Panel.Size.Height - 10, 5, Convert.ToString(this.Weights[1]) + StringTable.imt(46272), this.meterL1Graphics);
                        this.drawResult = this.DrawValue(5, 5, this.meterL2Panel.Size.Width - 10, this.meterL2Panel.Size.Height - 10, 5, Convert.ToString(this.Weights[2]) + StringTable.imt(46272), this.meterL2Graphics);
                        this.drawResult = this.DrawValue(5, 5, this.meterL3Panel.Size.Width - 10, this.meterL3Panel.Size.Height - 10, 5, Convert.ToString(this.Weights[3]) + StringTable.imt(46272), this.meterL3Graphics);
                        // The reactive dial scale is made symmetric about zero. If DialMaximum
                        // gives 80 and DialMinimum gives −120, minimum starts at 120, maximum
                        // becomes max(80, 120) = 120, and minimum becomes −120. ScalashiftLR 0 and
                        // Coefficent 2 replace the 60 and −1 used by the one-sided meters.
                        if (this.rebuildReactiveDial)
                        {
                            float maximum = this.DialMaximum(this.Weights);
                            float minimum = -this.DialMinimum(this.Weights);
                            maximum = Math.Max(maximum, minimum);
                            minimum = -Math.Max(maximum, minimum);
                            Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(74780), new object[]
                            {
                                maximum
                            });
                            Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(74880), new object[]
                            {
                                minimum
                            });
                            this.ciw.ScalashiftLR = 0f;
                            this.ciw.Coefficent = 2f;
                            this.ciw.MaxValue = (float)maximum;
                            this.ciw.MinValue = (float)minimum;
                            this.ShareDialScale(this.ciw, this.chr, this.chp, 0.25, 0.04, 0.02);
                        }
                        if (this.currentRatio != this.gaugeCurrentRatio)
                        {
                            this.gaugeCurrentRatio = this.currentRatio;
                            this.rebuildReactiveDial = true;
                        }
                        else
                        {
                            this.rebuildReactiveDial = true;
                        }
                        // Dial values go in after the symmetric rescale, so readings below zero
                        // fall inside the scale.
                        this.ciw.Value = (float)this.Weights[1];
                        this.chr.Value = (float)this.Weights[2];
                        this.chp.Value = (float)this.Weights[3];
                    }
                    // Apparent-power meter. It uses Scores[14..16] × currentRatio and the same
                    // optional bku scaling.
                    if (this.cib.Checked)
                    {
                        this.chn.Text = StringTable.imt(29230);
                        this.chm.Text = StringTable.imt(29204);
                        this.chl.Text = StringTable.imt(29178);
                        this.Weights = new double[4];
                        this.Weights[1] = (double)this.Scores[14] * this.currentRatio;
                        this.Weights[2] = (double)this.Scores[15] * this.currentRatio;
                        this.Weights[3] = (double)this.Scores[16] * this.currentRatio;
                        if (this.bku == StringTable.imt(20754))
                        {
                            if (this.blq == 0)
                            {
                                this.Weights[1] *= (double)this.blr;
                                this.Weights[2] *= (double)this.blr;
                                this.Weights[3] *= (double)this.blr;
                            }
                            else if (this.blq == 1 || this.blq == 2)
                            {
                                this.Weights[1] *= this.voltageRatio;
                                this.Weights[2] *= this.voltageRatio;
                                this.Weights[3] *= this.voltageRatio;
                            }
                            this.ScaleToUnit(this.Weights, 0.0);
                        } else
                        this.ScaleToUnit(this.Weights, 0.0);
                        Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(74980), new object[]
                        {
                            this.Weights[1],
                            this.Weights[2],
                            this.Weights[3]
                        });
                        // ShowMeterUnits uses entry 36030, the same as the apparent-power unit
                        // label above.
                        this.ShowMeterUnits(this.Weights[0], StringTable.imt(36030));
                        this.drawResult = this.DrawValue(5, 5, this.meterL1Panel.Size.Width - 10, this.meterL1Panel.Size.Height - 10, 5, Convert.ToString(this.Weights[1]) + StringTable.imt(46272), this.meterL1Graphics);
                        this.drawResult = this.DrawValue(5, 5, this.meterL2Panel.Size.Width - 10, this.meterL2Panel.Size.Height - 10, 5, Convert.ToString(this.Weights[2]) + StringTable.imt(46272), this.meterL2Graphics);
                        this.drawResult = this.DrawValue(5, 5, this.meterL3Panel.Size.Width - 10, this.meterL3Panel.Size.Height - 10, 5, Convert.ToString(this.Weights[3]) + StringTable.imt(46272), this.meterL3Graphics);
                        // Same one-sided dial settings as the active-power meter, with the maximum
                        // from DialMaximum.
                        if (this.rebuildApparentDial)
                        {
                            float maximum = this.DialMaximum(this.Weights);
                            Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(75106), new object[]
                            {
                                maximum
                            });
                            this.ciw.ScalashiftLR = 60f;
                            this.ciw.Coefficent = -1f;
                            this.ciw.MaxValue = (float)maximum;
                            this.ciw.MinValue = 0f;
                            this.ShareDialScale(this.ciw, this.chr, this.chp, 0.25, 0.04, 0.02);
                        }
                        if (this.currentRatio != this.gaugeCurrentRatio)
                        {
                            this.gaugeCurrentRatio = this.currentRatio;
                            this.rebuildApparentDial = true;
                        }
                        else
                        {
                            this.rebuildApparentDial = true;
                        }
                        this.ciw.Value = (float)this.Weights[1];
                        this.chr.Value = (float)this.Weights[2];
                        this.chp.Value = (float)this.Weights[3];
                    }
                }
                // Compensation band checks, run only on tab 73478.
                if (ckn.SelectedTab.Name == StringTable.imt(73478))
                {
                    // ckk receives Scores[70] as SinirDeger, Scores[71] as AltSinirDeger and
                    // Scores[21] as Value. bhv, bhw and bhx keep copies of the same three
                    // registers.
                    this.ckk.SinirDeger = this.Scores[70];
                    this.ckk.AltSinirDeger = this.Scores[71];
                    this.ckk.Value = this.Scores[21];
                    this.bhv = this.Scores[71];
                    this.bhw = this.Scores[70];
                    this.bhx = this.Scores[21];
                    // Inside the band, where Scores[71] ≤ value ≤ Scores[70], the frame is black
                    // and the text empty. Example with limits 90 and 50: 95 takes the red branch
                    // with entry 75190, and 40 takes the red branch with 75220. If Scores[70] is
                    // below Scores[71], a value between them passes both outer tests and the
                    // second text is the one that stays.
                    if (this.Scores[21] <= this.Scores[70] && this.Scores[21] >= this.Scores[71])
                    {
                        this.ckk.FrameColor = Color.Black;
                        this.ckk.Text = "";
                    }
                    else
                    {
                        if (this.Scores[21] > this.Scores[70])
                        {
                            this.ckk.FrameColor = Color.Red;
                            this.ckk.Text = Language.getInstance().GetString(StringTable.imt(75190));
                        }
                        if (this.Scores[21] < this.Scores[71])
                        {
                            this.ckk.FrameColor = Color.Red;
                            this.ckk.Text = Language.getInstance().GetString(StringTable.imt(75220));
                        }
                    }
                    // Phase 2 repeats this with registers 72/73 and value 22, writing into ckl and
                    // bhy, bhz and bia.
                    this.ckl.SinirDeger = this.Scores[72];
                    this.ckl.AltSinirDeger = this.Scores[73];
                    this.ckl.Value = this.Scores[22];
                    this.bhy = this.Scores[73];
                    this.bhz = this.Scores[72];
                    this.bia = this.Scores[22];
                    if (this.Scores[22] <= this.Scores[72] && this.Scores[22] >= this.Scores[73])
                    {
                        this.ckl.FrameColor = Color.Black;
                        this.ckl.Text = "";
                    }
                    else
                    {
                        if (this.Scores[22] > this.Scores[72])
                        {
                            this.ckl.FrameColor = Color.Red;
                            this.ckl.Text = Language.getInstance().GetString(StringTable.imt(75190));
                        }
                        if (this.Scores[22] < this.Scores[73])
                        {
                            this.ckl.FrameColor = Color.Red;
                            this.ckl.Text = Language.getInstance().GetString(StringTable.imt(75220));
                        }
                    }
                    // Phase 3 repeats this with registers 74/75 and value 23, writing into ckm and
                    // bib, bic and bid.
                    this.ckm.SinirDeger = this.Scores[74];
                    this.ckm.AltSinirDeger = this.Scores[75];
                    this.ckm.Value = this.Scores[23];
                    this.bib = this.Scores[75];
                    this.bic = this.Scores[74];
                    this.bid = this.Scores[23];
                    if (this.Scores[23] <= this.Scores[74] && this.Scores[23] >= this.Scores[75])
                    {
                        this.ckm.FrameColor = Color.Black;
                        this.ckm.Text = "";
                    }
                    else
                    {
                        if (this.Scores[23] > this.Scores[74])
                        {
                            this.ckm.FrameColor = Color.Red;
                            this.ckm.Text = Language.getInstance().GetString(StringTable.imt(75190));
                        }
                        if (this.Scores[23] < this.Scores[75])
                        {
                            this.ckm.FrameColor = Color.Red;
                            this.ckm.Text = Language.getInstance().GetString(StringTable.imt(75220));
                        }
                    }
                }
                // Each energy quantity is one long built by CombineRegisters from three
                // consecutive energyRegisters words. Per phase, active uses 14–22, inductive 23–31
                // and capacitive 32–40, three words each. The totals use words 2–4, 5–7 and 8–10.
                long active1 = this.CombineRegisters(this.energyRegisters[14], this.energyRegisters[15], this.energyRegisters[16]);
                long inductive1 = this.CombineRegisters(this.energyRegisters[23], this.energyRegisters[24], this.energyRegisters[25]);
                long capacitive1 = this.CombineRegisters(this.energyRegisters[32], this.energyRegisters[33], this.energyRegisters[34]);
                long active2 = this.CombineRegisters(this.energyRegisters[17], this.energyRegisters[18], this.energyRegisters[19]);
                long inductive2 = this.CombineRegisters(this.energyRegisters[26], this.energyRegisters[27], this.energyRegisters[28]);
                long capacitive2 = this.CombineRegisters(this.energyRegisters[35], this.energyRegisters[36], this.energyRegisters[37]);
                long active3 = this.CombineRegisters(this.energyRegisters[20], this.energyRegisters[21], this.energyRegisters[22]);
                long inductive3 = this.CombineRegisters(this.energyRegisters[29], this.energyRegisters[30], this.energyRegisters[31]);
                long capacitive3 = this.CombineRegisters(this.energyRegisters[38], this.energyRegisters[39], this.energyRegisters[40]);
                long activeTotal = this.CombineRegisters(this.energyRegisters[2], this.energyRegisters[3], this.energyRegisters[4]);
                long inductiveTotal = this.CombineRegisters(this.energyRegisters[5], this.energyRegisters[6], this.energyRegisters[7]);
                long capacitiveTotal = this.CombineRegisters(this.energyRegisters[8], this.energyRegisters[9], this.energyRegisters[10]);
                // A zero active1 is replaced by 1 so the percentage has a non-zero divisor, and
                // active1 keeps that 1 for the energy figures computed later in this block. The
                // product × 100 is formed in long before the cast. Example: inductive1 = 300 and
                // active1 = 1000 give bgf = 30.
                if (active1 == 0L)
                {
                    active1 = 1L;
                }
                this.bgf = (double)(inductive1 * 100) / (double)active1;
                this.bgg = (double)(capacitive1 * 100) / (double)active1;
                // Classification. Both ratios at or under their limits gives green text 75274, and
                // both over gives red 75336. Otherwise exactly one is over, so exactly one of the
                // two inner ifs fires: 75370 for the inductive ratio, 75404 for the capacitive
                // one. Example: with bgc = 20 and bgd = 10, bgf = 30 and bgg = 5 take the 75370
                // branch. bko gets the matching entry.
                if (this.bgf <= this.bgc && this.bgg <= this.bgd)
                {
                    this.bko = Language.getInstance().GetString(StringTable.imt(75252));
                    this.cjc.Text = Language.getInstance().GetString(StringTable.imt(75274));
                    this.cjc.BackColor = Color.Green;
                }
                else
                {
                    if (this.bgf > this.bgc && this.bgg > this.bgd)
                    {
                        this.bko = Language.getInstance().GetString(StringTable.imt(75308));
                        this.cjc.Text = Language.getInstance().GetString(StringTable.imt(75336));
                        this.cjc.BackColor = Color.Red;
                    }
                    else
                    {
                        if (this.bgf > this.bgc)
                        {
                            this.bko = Language.getInstance().GetString(StringTable.imt(75190));
                            this.cjc.Text = Language.getInstance().GetString(StringTable.imt(75370));
                            this.cjc.BackColor = Color.Red;
                        }
                        if (this.bgg > this.bgd)
                        {
                            this.bko = Language.getInstance().GetString(StringTable.imt(75220));
                            this.cjc.Text = Language.getInstance().GetString(StringTable.imt(75404));
                            this.cjc.BackColor = Color.Red;
                        }
                    }
                }
                // Phase 2 repeats this with active2, writing bgh and bgi into bkp and cjb.
                if (active2 == 0L)
                {
                    active2 = 1L;
                }
                this.bgh = (double)(inductive2 * 100) / (double)active2;
                this.bgi = (double)(capacitive2 * 100) / (double)active2;
                if (this.bgh <= this.bgc && this.bgi <= this.bgd)
                {
                    this.bkp = Language.getInstance().GetString(StringTable.imt(75252));
                    this.cjb.Text = Language.getInstance().GetString(StringTable.imt(75274));
                    this.cjb.BackColor = Color.Green;
                }
                else
                {
                    if (this.bgh > this.bgc && this.bgi > this.bgd)
                    {
                        this.bkp = Language.getInstance().GetString(StringTable.imt(75308));
                        this.cjb.Text = Language.getInstance().GetString(StringTable.imt(75336));
                        this.cjb.BackColor = Color.Red;
                    }
                    else
                    {
                        if (this.bgh > this.bgc)
                        {
                            this.bkp = Language.getInstance().GetString(StringTable.imt(75190));
                            this.cjb.Text = Language.getInstance().GetString(StringTable.imt(75370));
                            this.cjb.BackColor = Color.Red;
                        }
                        if (this.bgi > this.bgd)
                        {
                            this.bkp = Language.getInstance().GetString(StringTable.imt(75220));
                            this.cjb.Text = Language.getInstance().GetString(StringTable.imt(75404));
                            this.cjb.BackColor = Color.Red;
                        }
                    }
                }
                // Phase 3 repeats this with active3, writing bgj and bgk into bkq and cja.
                if (active3 == 0L)
                {
                    active3 = 1L;
                }
                this.bgj = (double)(inductive3 * 100) / (double)active3;
                this.bgk = (double)(capacitive3 * 100) / (double)active3;
                if (this.bgj <= this.bgc && this.bgk <= this.bgd)
                {
                    this.bkq = Language.getInstance().GetString(StringTable.imt(75252));
                    this.cja.Text = Language.getInstance().GetString(StringTable.imt(75274));
                    this.cja.BackColor = Color.Green;
                }
                else
                {
                    if (this.bgj > this.bgc && this.bgk > this.bgd)
                    {
                        this.bkq = Language.getInstance().GetString(StringTable.imt(75308));
                        this.cja.Text = Language.getInstance().GetString(StringTable.imt(75336));
                        this.cja.BackColor = Color.Red;
                    }
                    else
                    {
                        if (this.bgj > this.bgc)
                        {
                            this.bkq = Language.getInstance().GetString(StringTable.imt(75190));
                            this.cja.Text = Language.getInstance().GetString(StringTable.imt(75370));
                            this.cja.BackColor = Color.Red;
                        }
                        if (this.bgk > this.bgd)
                        {
                            this.bkq = Language.getInstance().GetString(StringTable.imt(75220));
                            this.cja.Text = Language.getInstance().GetString(StringTable.imt(75404));
                            this.cja.BackColor = Color.Red;
                        }
                    }
                }
                // The totals give bgl and bgm. Unlike the phases, they feed no text here, only the
                // copies, the panels and the cjv and cjw bars below.
                if (activeTotal == 0L)
                {
                    activeTotal = 1L;
                }
                this.bgl = (double)(inductiveTotal * 100) / (double)activeTotal;
                this.bgm = (double)(capacitiveTotal * 100) / (double)activeTotal;
                // big, bii, bik and bie copy the inductive percentages on every pass, whatever tab
                // is selected.
                this.big = this.bgf;
                this.bii = this.bgh;
                this.bik = this.bgj;
                this.bie = this.bgl;
                if (ckn.SelectedTab.Name == StringTable.imt(73478))
                {
                    this.drawResult = this.DrawValue(2, 2, this.inductiveRatioL1Panel.Size.Width, this.inductiveRatioL1Panel.Size.Height, 6, StringTable.imt(71024) + Convert.ToString(this.bgf) + StringTable.imt(46272), this.inductiveRatioL1Graphics);
                    this.drawResult = this.DrawValue(2, 2, this.inductiveRatioL2Panel.Size.Width - 2, this.inductiveRatioL2Panel.Size.Height - 2, 6, StringTable.imt(71024) + Convert.ToString(this.bgh) + StringTable.imt(46272), this.inductiveRatioL2Graphics);
                    this.drawResult = this.DrawValue(2, 2, this.inductiveRatioL3Panel.Size.Width - 2, this.inductiveRatioL3Panel.Size.Height - 2, 6, StringTable.imt(71024) + Convert.ToString(this.bgj) + StringTable.imt(46272), this.inductiveRatioL3Graphics);
                    this.drawResult = this.DrawValue(2, 2, this.inductiveRatioTotalPanel.Size.Width - 2, this.inductiveRatioTotalPanel.Size.Height - 2, 6, StringTable.imt(71024) + Convert.ToString(this.bgl) + StringTable.imt(46272), this.inductiveRatioTotalGraphics);
                }
                // bih, bij, bil and bif copy the capacitive percentages the same way.
                this.bih = this.bgg;
                this.bij = this.bgi;
                this.bil = this.bgk;
                this.bif = this.bgm;
                if (ckn.SelectedTab.Name == StringTable.imt(73478))
                {
                    this.drawResult = this.DrawValue(2, 2, this.capacitiveRatioL1Panel.Size.Width - 2, this.capacitiveRatioL1Panel.Size.Height - 2, 6, StringTable.imt(71024) + Convert.ToString(this.bgg) + StringTable.imt(46272), this.capacitiveRatioL1Graphics);
                    this.drawResult = this.DrawValue(2, 2, this.capacitiveRatioL2Panel.Size.Width - 2, this.capacitiveRatioL2Panel.Size.Height - 2, 6, StringTable.imt(71024) + Convert.ToString(this.bgi) + StringTable.imt(46272), this.capacitiveRatioL2Graphics);
                    this.drawResult = this.DrawValue(2, 2, this.capacitiveRatioL3Panel.Size.Width - 2, this.capacitiveRatioL3Panel.Size.Height - 2, 6, StringTable.imt(71024) + Convert.ToString(this.bgk) + StringTable.imt(46272), this.capacitiveRatioL3Graphics);
                    this.drawResult = this.DrawValue(2, 2, this.capacitiveRatioTotalPanel.Size.Width - 2, this.capacitiveRatioTotalPanel.Size.Height - 2, 6, StringTable.imt(71024) + Convert.ToString(this.bgm) + StringTable.imt(46272), this.capacitiveRatioTotalGraphics);
                }
                if (ckn.SelectedTab.Name == StringTable.imt(73478))
                {
                    // The capacitive bar is driven negative and the inductive bar positive. The
                    // (int) cast truncates toward zero, so 12.7 shows as 12 and a bgm of 3.9 gives
                    // −3. The limits are −bgd and bgc.
                    this.cjv.Value = -1 * (int)this.bgm;
                    this.cjw.Value = (int)this.bgl;
                    this.cjv.SinirDeger = (double)(-1 * this.bgd);
                    this.cjw.SinirDeger = this.bgc;
                    // Same four-way outcome as the phases, shown through frame colours and through
                    // the info or warn1 image on both bmr and bmq. When only one ratio is over,
                    // the other bar's frame is set back to black.
                    if (this.bgl <= this.bgc && this.bgm <= this.bgd)
                    {
                        this.cjv.FrameColor = Color.Black;
                        this.cjw.FrameColor = Color.Black;
                        this.cjs.Text = Language.getInstance().GetString(StringTable.imt(75274));
                        this.cjs.BackColor = Color.Green;
                        this.bmr.Image = Seldazo_PC.Properties.Resources.info;
                        this.bmq.Image = Seldazo_PC.Properties.Resources.info;
                    }
                    else
                    {
                        if (this.bgl > this.bgc && this.bgm > this.bgd)
                        {
                            this.cjv.FrameColor = Color.Red;
                            this.cjw.FrameColor = Color.Red;
                            this.cjs.Text = Language.getInstance().GetString(StringTable.imt(75336));
                            this.cjs.BackColor = Color.Red;
                            this.bmr.Image = Seldazo_PC.Properties.Resources.warn1;
                            this.bmq.Image = Seldazo_PC.Properties.Resources.warn1;
                        }
                        else
                        {
                            if (this.bgl > this.bgc)
                            {
                                this.cjw.FrameColor = Color.Red;
                                this.cjv.FrameColor = Color.Black;
                                this.cjs.Text = Language.getInstance().GetString(StringTable.imt(75370));
                                this.cjs.BackColor = Color.Red;
                                this.bmr.Image = Seldazo_PC.Properties.Resources.warn1;
                                this.bmq.Image = Seldazo_PC.Properties.Resources.warn1;
                            }
                            if (this.bgm > this.bgd)
                            {
                                this.cjv.FrameColor = Color.Red;
                                this.cjw.FrameColor = Color.Black;
                                this.cjs.Text = Language.getInstance().GetString(StringTable.imt(75404));
                                this.cjs.BackColor = Color.Red;
                                this.bmr.Image = Seldazo_PC.Properties.Resources.warn1;
                                this.bmq.Image = Seldazo_PC.Properties.Resources.warn1;
                            }
                        }
                    }
                }
                // energyFactor = currentRatio / 3,600,000. With a currentRatio of 40 that is
                // 1/90000, so a combined register of 9,000,000 gives 100. The blq scaling follows
                // for a bku equal to entry 20754, and the factor is logged only on that path.
                double energyFactor = this.currentRatio / 3600000.0;
                if (this.bku == StringTable.imt(20754))
                {
                    if (this.blq == 0)
                    {
                        energyFactor *= (double)this.blr;
                    }
                    else
                    {
                        if (this.blq == 1 || this.blq == 2)
                        {
                            energyFactor *= this.voltageRatio;
                        }
                    }
                    Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(75438), new object[]
                    {
                        energyFactor
                    });
                }
                // Each phase gets numeric fields (bhj, bhn, bhr) and string fields (bjc, bjd, bje)
                // holding the same products. The strings use Convert.ToString with the current
                // culture, while the panels use ToString with format entry 75528, so the two texts
                // can differ.
                this.bhj = (double)inductive1 * energyFactor;
                this.bhn = (double)capacitive1 * energyFactor;
                this.bhr = (double)active1 * energyFactor;
                this.bjc = Convert.ToString((double)inductive1 * energyFactor);
                this.bjd = Convert.ToString((double)capacitive1 * energyFactor);
                this.bje = Convert.ToString((double)active1 * energyFactor);
                if (ckn.SelectedTab.Name == StringTable.imt(31546))
                {
                    // The energy panels use font argument 9, an inset of 3 px, and a height shrunk
                    // by 3. The product is a long times a double, so the result is a double.
                    this.drawResult = this.DrawValue(3, 3, this.inductiveEnergyL1Panel.Size.Width - 2, this.inductiveEnergyL1Panel.Size.Height - 3, 9, (inductive1 * energyFactor).ToString(StringTable.imt(75528)), this.inductiveEnergyL1Graphics);
                    this.drawResult = this.DrawValue(3, 3, this.capacitiveEnergyL1Panel.Size.Width - 2, this.capacitiveEnergyL1Panel.Size.Height - 3, 9, (capacitive1 * energyFactor).ToString(StringTable.imt(75528)), this.capacitiveEnergyL1Graphics);
                    this.drawResult = this.DrawValue(3, 3, this.activeEnergyL1Panel.Size.Width - 2, this.activeEnergyL1Panel.Size.Height - 3, 9, (active1 * energyFactor).ToString(StringTable.imt(75528)), this.activeEnergyL1Graphics);
                }
                // Phase 2 energy fields bhk, bho, bhs and bjf, bjg, bjh, with the same factor.
                this.bhk = (double)inductive2 * energyFactor;
                this.bho = (double)capacitive2 * energyFactor;
                this.bhs = (double)active2 * energyFactor;
                this.bjf = Convert.ToString((double)inductive2 * energyFactor);
                this.bjg = Convert.ToString((double)capacitive2 * energyFactor);
                this.bjh = Convert.ToString((double)active2 * energyFactor);
                if (ckn.SelectedTab.Name == StringTable.imt(31546))
                {
                    this.drawResult = this.DrawValue(3, 3, this.inductiveEnergyL2Panel.Size.Width - 2, this.inductiveEnergyL2Panel.Size.Height - 3, 9, (inductive2 * energyFactor).ToString(StringTable.imt(75528)), this.inductiveEnergyL2Graphics);
                    this.drawResult = this.DrawValue(3, 3, this.capacitiveEnergyL2Panel.Size.Width - 2, this.capacitiveEnergyL2Panel.Size.Height - 3, 9, (capacitive2 * energyFactor).ToString(StringTable.imt(75528)), this.capacitiveEnergyL2Graphics);
                    this.drawResult = this.DrawValue(3, 3, this.activeEnergyL2Panel.Size.Width - 2, this.activeEnergyL2Panel.Size.Height - 3, 9, (active2 * energyFactor).ToString(StringTable.imt(75528)), this.activeEnergyL2Graphics);
                }
                // Phase 3 energy fields bhl, bhp, bht and bji, bjj, bjk.
                this.bhl = (double)inductive3 * energyFactor;
                this.bhp = (double)capacitive3 * energyFactor;
                this.bht = (double)active3 * energyFactor;
                this.bji = Convert.ToString((double)inductive3 * energyFactor);
                this.bjj = Convert.ToString((double)capacitive3 * energyFactor);
                this.bjk = Convert.ToString((double)active3 * energyFactor);
                if (ckn.SelectedTab.Name == StringTable.imt(31546))
                {
                    this.drawResult = this.DrawValue(3, 3, this.inductiveEnergyL3Panel.Size.Width - 2, this.inductiveEnergyL3Panel.Size.Height - 3, 9, (inductive3 * energyFactor).ToString(StringTable.imt(75528)), this.inductiveEnergyL3Graphics);
                    this.drawResult = this.DrawValue(3, 3, this.capacitiveEnergyL3Panel.Size.Width - 2, this.capacitiveEnergyL3Panel.Size.Height - 3, 9, (capacitive3 * energyFactor).ToString(StringTable.imt(75528)), this.capacitiveEnergyL3Graphics);
                    this.drawResult = this.DrawValue(3, 3, this.activeEnergyL3Panel.Size.Width - 2, this.activeEnergyL3Panel.Size.Height - 3, 9, (active3 * energyFactor).ToString(StringTable.imt(75528)), this.activeEnergyL3Graphics);
                }
                // The totals go into bhm, bhq, bhu and bjl, bjm, bjn, scaled by the same factor as
                // the phases.
                this.bhm = (double)inductiveTotal * energyFactor;
                this.bhq = (double)capacitiveTotal * energyFactor;
                this.bhu = (double)activeTotal * energyFactor;
                this.bjl = Convert.ToString((double)inductiveTotal * energyFactor);
                this.bjm = Convert.ToString((double)capacitiveTotal * energyFactor);
                this.bjn = Convert.ToString((double)activeTotal * energyFactor);
                if (ckn.SelectedTab.Name == StringTable.imt(31546))
                {
                    this.drawResult = this.DrawValue(3, 3, this.inductiveEnergyTotalPanel.Size.Width - 2, this.inductiveEnergyTotalPanel.Size.Height - 3, 9, (inductiveTotal * energyFactor).ToString(StringTable.imt(75528)), this.inductiveEnergyTotalGraphics);
                    this.drawResult = this.DrawValue(3, 3, this.capacitiveEnergyTotalPanel.Size.Width - 2, this.capacitiveEnergyTotalPanel.Size.Height - 3, 9, (capacitiveTotal * energyFactor).ToString(StringTable.imt(75528)), this.capacitiveEnergyTotalGraphics);
                    this.drawResult = this.DrawValue(3, 3, this.activeEnergyTotalPanel.Size.Width - 2, this.activeEnergyTotalPanel.Size.Height - 3, 9, (activeTotal * energyFactor).ToString(StringTable.imt(75528)), this.activeEnergyTotalGraphics);
                }
                // Each of the three log calls lists one kind across the three phases and the
                // total: inductive first, then capacitive, then active.
                Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(75550), new object[]
                {
                    this.bhj,
                    this.bhk,
                    this.bhl,
                    this.bhm
                });
                Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(75696), new object[]
                {
                    this.bhn,
                    this.bho,
                    this.bhp,
                    this.bhq
                });
                Diagnostics2.DiagnosticLog.gnx(StringTable.imt(71722), StringTable.imt(75844), new object[]
                {
                    this.bhr,
                    this.bhs,
                    this.bht,
                    this.bhu
                });
                // Settings tab, entry 30070. Scores[0] × 5 is computed in integer arithmetic
                // before the double cast, so 8 gives 40. The other fields show settingWords
                // entries unscaled.
                if (ckn.SelectedTab.Name == StringTable.imt(30070))
                {
                    this.ces.Text = Convert.ToString((double)(this.Scores[0] * 5));
                    this.cer.Text = Convert.ToString(this.settingWords[0]);
                    this.cen.Text = Convert.ToString(this.settingWords[1]);
                    this.cet.Text = Convert.ToString(this.settingWords[3]);
                    this.cep.Text = Convert.ToString(this.settingWords[4]);
                    this.cef.Text = Convert.ToString(this.settingWords[5]);
                    this.ceh.Text = Convert.ToString(this.settingWords[6]);
                    this.cei.Text = Convert.ToString(this.settingWords[7]);
                    this.cdq.Text = Convert.ToString(this.settingWords[8]);
                    this.cdr.Text = Convert.ToString(this.settingWords[9]);
                }
                // Setting words are copied into fields on every pass, whatever the tab. bfq,
                // assigned here, is what the status text near the top of this block reads on the
                // following pass.
                this.phaseAlarmMask = this.settingWords[12];
                this.alarmMask = this.settingWords[13];
                this.bfm = this.settingWords[22];
                this.bfq = this.settingWords[11];
                // bfr and the stage-table choice further down both come from settingWords[10].
                this.bfr = this.settingWords[10];
                this.bfv = this.settingWords[35];
                this.bfw = this.settingWords[34];
                this.bfs = this.settingWords[25];
                this.bft = this.settingWords[2];
                if (ckn.SelectedTab.Name == StringTable.imt(30070))
                {
                    // cmj and cmk are hidden when bku equals either of two entries or bfr is 0.
                    // Only when they are shown does bfv pick cmk's text.
                    if (this.bku == StringTable.imt(20594) || this.bku == StringTable.imt(20626) || this.bfr == 0)
                    {
                        this.cmj.Visible = false;
                        this.cmk.Visible = false;
                    }
                    else
                    {
                        this.cmj.Visible = true;
                        this.cmk.Visible = true;
                        if (this.bfv != 0)
                        {
                            this.cmk.Text = Language.getInstance().GetString(StringTable.imt(75984));
                        }
                        else
                        {
                            this.cmk.Text = Language.getInstance().GetString(StringTable.imt(76006));
                        }
                    }
                    // Same containment test on entry 71710 as for cmi above. bfw picks between
                    // entry 71710 itself, not passed through Language, and entry 76030.
                    if (this.bku.Contains(StringTable.imt(71710)))
                    {
                        this.cml.Visible = true;
                        this.cmm.Visible = true;
                        if (this.bfw != 0)
                        {
                            this.cml.Text = StringTable.imt(71710);
                        }
                        else
                        {
                            this.cml.Text = StringTable.imt(76030);
                        }
                    }
                    else
                    {
                        this.cml.Visible = false;
                        this.cmm.Visible = false;
                    }
                    // bfq, bfr and bft each choose between the pair 75984/76006. bfs uses the pair
                    // 76042/76062.
                    if (this.bfq != 0)
                    {
                        this.cfo.Text = Language.getInstance().GetString(StringTable.imt(75984));
                    }
                    else
                    {
                        this.cfo.Text = Language.getInstance().GetString(StringTable.imt(76006));
                    }
                    if (this.bfr != 0)
                    {
                        this.cfq.Text = Language.getInstance().GetString(StringTable.imt(75984));
                    }
                    else
                    {
                        this.cfq.Text = Language.getInstance().GetString(StringTable.imt(76006));
                    }
                    if (this.bfs != 0)
                    {
                        this.cfs.Text = Language.getInstance().GetString(StringTable.imt(76042));
                    }
                    else
                    {
                        this.cfs.Text = Language.getInstance().GetString(StringTable.imt(76062));
                    }
                    if (this.bft != 0)
                    {
                        this.cem.Text = Language.getInstance().GetString(StringTable.imt(75984));
                    }
                    else
                    {
                        this.cem.Text = Language.getInstance().GetString(StringTable.imt(76006));
                    }
                    // stageCountWords[0] is shown here before it is copied into stageCount below.
                    this.cfl.Text = Convert.ToString(this.stageCountWords[0]);
                    this.cfg.Text = Convert.ToString(this.settingWords[16]);
                    this.cfh.Text = Convert.ToString(this.settingWords[17]);
                    this.cfc.Text = Convert.ToString(this.settingWords[18]);
                    this.cfd.Text = Convert.ToString(this.settingWords[19]);
                    // Scores[82..87] are scaled by 0.2, so 150 shows as 30.
                    this.ceb.Text = Convert.ToString((double)this.Scores[82] * 0.2);
                    this.cea.Text = Convert.ToString((double)this.Scores[83] * 0.2);
                    this.cdy.Text = Convert.ToString((double)this.Scores[84] * 0.2);
                    this.cdz.Text = Convert.ToString((double)this.Scores[85] * 0.2);
                    this.cdu.Text = Convert.ToString((double)this.Scores[86] * 0.2);
                    this.cdw.Text = Convert.ToString((double)this.Scores[87] * 0.2);
                    this.cfn.Text = Convert.ToString(this.settingWords[26]);
                    this.cfy.Text = Convert.ToString(this.settingWords[14]);
                    this.cfz.Text = Convert.ToString(this.settingWords[15]);
                    this.cfu.Text = Convert.ToString(this.settingWords[20]);
                    this.cfr.Text = Convert.ToString(this.settingWords[21]);
                }
                // stageCount comes from stageCountWords[0]. For values 0..18, the first stageCount
                // of the eighteen stage buttons are enabled and the rest disabled; for example 5
                // enables bpr, bro, brh, bqv and bqj. A value outside that range leaves every
                // button's Enabled as it was.
                this.stageCount = this.stageCountWords[0];
                if (this.stageCount >= 0 && this.stageCount <= 18)
                {
                    this.bpr.Enabled = this.stageCount > 0;
                    this.bro.Enabled = this.stageCount > 1;
                    this.brh.Enabled = this.stageCount > 2;
                    this.bqv.Enabled = this.stageCount > 3;
                    this.bqj.Enabled = this.stageCount > 4;
                    this.bpx.Enabled = this.stageCount > 5;
                    this.bqd.Enabled = this.stageCount > 6;
                    this.bqp.Enabled = this.stageCount > 7;
                    this.brb.Enabled = this.stageCount > 8;
                    this.brv.Enabled = this.stageCount > 9;
                    this.bsb.Enabled = this.stageCount > 10;
                    this.bsi.Enabled = this.stageCount > 11;
                    this.bnu.Enabled = this.stageCount > 12;
                    this.boa.Enabled = this.stageCount > 13;
                    this.bog.Enabled = this.stageCount > 14;
                    this.bom.Enabled = this.stageCount > 15;
                    this.bos.Enabled = this.stageCount > 16;
                    this.boy.Enabled = this.stageCount > 17;
                }
                // Builds both stage tables from four words per stage, at offset stage × 4, so
                // stage index 2 uses words 8..11. Column 0 is copied raw. Columns 1..3 are
                // multiplied by 0.1 × currentRatio, so word 250 with a ratio of 40 becomes 1000.
                for (int stage = 0; stage < this.stageCount; stage++)
                {
                    for (int column = 0; column < 4; column++)
                    {
                        if (column > 0)
                        {
                            this.firstStageTable[stage, column] = this.firstStageWords[column + stage * 4] * 0.1 * this.currentRatio;
                            this.secondStageTable[stage, column] = this.secondStageWords[column + stage * 4] * 0.1 * this.currentRatio;
                        }
                        else
                        {
                            this.firstStageTable[stage, column] = this.firstStageWords[column + stage * 4];
                            this.secondStageTable[stage, column] = this.secondStageWords[column + stage * 4];
                        }
                    }
                }
                // Rows from stageCount up to 17 are zeroed, so rows filled under an earlier,
                // larger count do not linger.
                if (this.stageCount < 18)
                {
                    for (int stage = this.stageCount; stage < 18; stage++)
                    {
                        for (int column = 0; column < 4; column++)
                        {
                            this.firstStageTable[stage, column] = 0.0;
                            this.secondStageTable[stage, column] = 0.0;
                        }
                    }
                }
                // BeginCriticalRegion and EndCriticalRegion only tell the CLR host that a failure
                // between them may affect other threads; they take no lock. Between them,
                // stageTable is overwritten wholesale from one of the two tables.
                Thread.BeginCriticalRegion();
                bool useSecondTable;
                // A non-zero settingWords[10] selects secondStageTable and zero selects
                // firstStageTable. All 18 rows are copied, including the zeroed tail.
                if (this.settingWords[10] == 0)
                {
                    useSecondTable = false;
                }
                else
                {
                    useSecondTable = true;
                }
                if (useSecondTable)
                {
                    for (int stage = 0; stage < 18; stage++)
                    {
                        for (int column = 0; column < 4; column++)
                        {
                            this.stageTable[stage, column] = this.secondStageTable[stage, column];
                        }
                    }
                }
                else
                {
                    for (int stage = 0; stage < 18; stage++)
                    {
                        for (int column = 0; column < 4; column++)
                        {
                            this.stageTable[stage, column] = this.firstStageTable[stage, column];
                        }
                    }
                }
                Thread.EndCriticalRegion();
                // For each stage 1..18: IsStageOk decides between a value and a placeholder, then
                // the tick image, the phase colours and the cng calls follow. stageNumber is
                // 1-based, while drawSurfaces, stageValueTexts and stagePhaseColors are indexed by
                // stageNumber − 1.
                for (int index = 0; index < 18; index++)
                {
                    int stageNumber = index + 1;
                    if (this.IsStageOk(stageNumber))
                    {
                        // rawValue keeps the StageValue result before the bku and blq scaling, so
                        // both are logged. Example: 12.5 with blq = 0 and blr = 4 is logged as 50
                        // and 12.5.
                        double stageValue = this.StageValue(stageNumber);
                        double rawValue = stageValue;
                        if (this.bku == StringTable.imt(20754))
                        {
                            if (this.blq == 0)
                            {
                                stageValue *= (double)this.blr;
                            }
                            else if (this.blq == 1 || this.blq == 2)
                            {
                                stageValue *= this.voltageRatio;
                            }
                        }
                        Diagnostics2.DiagnosticLog.gnx(StringTable.imt(76082), StringTable.imt(76118), new object[]
                        {
                            stageNumber,
                            stageValue,
                            rawValue
                        });
                        // Every stage is drawn at stage12ValuePanel's size into its own
                        // drawSurfaces entry, with font argument 7. The same number, without
                        // suffix, is kept in stageValueTexts.
                        this.drawResult = this.DrawValue(3, 3, this.stage12ValuePanel.Size.Width - 2, this.stage12ValuePanel.Size.Height - 2, 7, Convert.ToString(stageValue) + StringTable.imt(46272), this.drawSurfaces[stageNumber - 1]);
                        this.stageValueTexts[stageNumber - 1] = Convert.ToString(stageValue);
                        // Maps stageNumber to its tick control. Every case breaks, so the order of
                        // the cases does not matter.
                        switch (stageNumber)
                        {
                            case 18:
                                this.boz.Image = Seldazo_PC.Properties.Resources.greentick;
                                break;
                            case 17:
                                this.bot.Image = Seldazo_PC.Properties.Resources.greentick;
                                break;
                            case 16:
                                this.boo.Image = Seldazo_PC.Properties.Resources.greentick;
                                break;
                            case 15:
                                this.boj.Image = Seldazo_PC.Properties.Resources.greentick;
                                break;
                            case 14:
                                this.boe.Image = Seldazo_PC.Properties.Resources.greentick;
                                break;
                            case 13:
                                this.bny.Image = Seldazo_PC.Properties.Resources.greentick;
                                break;
                            case 12:
                                this.bsj.Image = Seldazo_PC.Properties.Resources.greentick;
                                break;
                            case 11:
                                this.bsc.Image = Seldazo_PC.Properties.Resources.greentick;
                                break;
                            case 10:
                                this.brx.Image = Seldazo_PC.Properties.Resources.greentick;
                                break;
                            case 9:
                                this.bre.Image = Seldazo_PC.Properties.Resources.greentick;
                                break;
                            case 8:
                                this.bqt.Image = Seldazo_PC.Properties.Resources.greentick;
                                break;
                            case 7:
                                this.bqh.Image = Seldazo_PC.Properties.Resources.greentick;
                                break;
                            case 6:
                                this.bqb.Image = Seldazo_PC.Properties.Resources.greentick;
                                break;
                            case 5:
                                this.bqo.Image = Seldazo_PC.Properties.Resources.greentick;
                                break;
                            case 4:
                                this.bqw.Image = Seldazo_PC.Properties.Resources.greentick;
                                break;
                            case 3:
                                this.brj.Image = Seldazo_PC.Properties.Resources.greentick;
                                break;
                            case 2:
                                this.brq.Image = Seldazo_PC.Properties.Resources.greentick;
                                break;
                            case 1:
                                this.bpu.Image = Seldazo_PC.Properties.Resources.greentick;
                                break;
                        }
                    }
                    else
                    {
                        // Failed stage: placeholder 76246 is drawn, but 76304 is the text kept in
                        // stageValueTexts, so the stored text and the drawn text come from
                        // different entries.
                        this.drawResult = this.DrawValue(3, 3, this.stage12ValuePanel.Size.Width - 2, this.stage12ValuePanel.Size.Height - 2, 7, StringTable.imt(76246), this.drawSurfaces[stageNumber - 1]);
                        this.stageValueTexts[stageNumber - 1] = StringTable.imt(76304);
                        // Same stage-to-control mapping as above, but with the redtick image.
                        switch (stageNumber)
                        {
                            case 18:
                                this.boz.Image = Seldazo_PC.Properties.Resources.redtick;
                                break;
                            case 17:
                                this.bot.Image = Seldazo_PC.Properties.Resources.redtick;
                                break;
                            case 16:
                                this.boo.Image = Seldazo_PC.Properties.Resources.redtick;
                                break;
                            case 15:
                                this.boj.Image = Seldazo_PC.Properties.Resources.redtick;
                                break;
                            case 14:
                                this.boe.Image = Seldazo_PC.Properties.Resources.redtick;
                                break;
                            case 13:
                                this.bny.Image = Seldazo_PC.Properties.Resources.redtick;
                                break;
                            case 12:
                                this.bsj.Image = Seldazo_PC.Properties.Resources.redtick;
                                break;
                            case 11:
                                this.bsc.Image = Seldazo_PC.Properties.Resources.redtick;
                                break;
                            case 10:
                                this.brx.Image = Seldazo_PC.Properties.Resources.redtick;
                                break;
                            case 9:
                                this.bre.Image = Seldazo_PC.Properties.Resources.redtick;
                                break;
                            case 8:
                                this.bqt.Image = Seldazo_PC.Properties.Resources.redtick;
                                break;
                            case 7:
                                this.bqh.Image = Seldazo_PC.Properties.Resources.redtick;
                                break;
                            case 6:
                                this.bqb.Image = Seldazo_PC.Properties.Resources.redtick;
                                break;
                            case 5:
                                this.bqo.Image = Seldazo_PC.Properties.Resources.redtick;
                                break;
                            case 4:
                                this.bqw.Image = Seldazo_PC.Properties.Resources.redtick;
                                break;
                            case 3:
                                this.brj.Image = Seldazo_PC.Properties.Resources.redtick;
                                break;
                            case 2:
                                this.brq.Image = Seldazo_PC.Properties.Resources.redtick;
                                break;
                            case 1:
                                this.bpu.Image = Seldazo_PC.Properties.Resources.redtick;
                                break;
                        }
                    }
                    // Phase colours are computed for all 18 stages from stageTable, whether or not
                    // the stage passed IsStageOk, and before cng runs for the same stage.
                    this.stagePhaseColors[stageNumber - 1, 0] = this.StagePhaseColor(stageNumber, 0, this.stageTable);
                    this.stagePhaseColors[stageNumber - 1, 1] = this.StagePhaseColor(stageNumber, 1, this.stageTable);
                    this.stagePhaseColors[stageNumber - 1, 2] = this.StagePhaseColor(stageNumber, 2, this.stageTable);
                    // cng receives each stage's three controls with phase index 0, 1 and 2, plus
                    // the 1-based stageNumber.
                    switch (stageNumber)
                    {
                        case 18:
                            this.cng(this.bpc, stageNumber, 0);
                            this.cng(this.bpd, stageNumber, 1);
                            this.cng(this.bpb, stageNumber, 2);
                            break;
                        case 17:
                            this.cng(this.bow, stageNumber, 0);
                            this.cng(this.box, stageNumber, 1);
                            this.cng(this.bov, stageNumber, 2);
                            break;
                        case 16:
                            this.cng(this.boq, stageNumber, 0);
                            this.cng(this.bor, stageNumber, 1);
                            this.cng(this.bop, stageNumber, 2);
                            break;
                        case 15:
                            this.cng(this.bok, stageNumber, 0);
                            this.cng(this.bol, stageNumber, 1);
                            this.cng(this.boi, stageNumber, 2);
                            break;
                        case 14:
                            this.cng(this.bod, stageNumber, 0);
                            this.cng(this.bof, stageNumber, 1);
                            this.cng(this.boc, stageNumber, 2);
                            break;
                        case 13:
                            this.cng(this.bnx, stageNumber, 0);
                            this.cng(this.bnz, stageNumber, 1);
                            this.cng(this.bnw, stageNumber, 2);
                            break;
                        case 12:
                            this.cng(this.bsm, stageNumber, 0);
                            this.cng(this.bsn, stageNumber, 1);
                            this.cng(this.bsl, stageNumber, 2);
                            break;
                        case 11:
                            this.cng(this.bsf, stageNumber, 0);
                            this.cng(this.bsg, stageNumber, 1);
                            this.cng(this.bse, stageNumber, 2);
                            break;
                        case 10:
                            this.cng(this.brz, stageNumber, 0);
                            this.cng(this.bsa, stageNumber, 1);
                            this.cng(this.bry, stageNumber, 2);
                            break;
                        case 9:
                            this.cng(this.brf, stageNumber, 0);
                            this.cng(this.brg, stageNumber, 1);
                            this.cng(this.brd, stageNumber, 2);
                            break;
                        case 8:
                            this.cng(this.bqs, stageNumber, 0);
                            this.cng(this.bqu, stageNumber, 1);
                            this.cng(this.bqr, stageNumber, 2);
                            break;
                        case 7:
                            this.cng(this.bqg, stageNumber, 0);
                            this.cng(this.bqi, stageNumber, 1);
                            this.cng(this.bqf, stageNumber, 2);
                            break;
                        case 6:
                            this.cng(this.bpz, stageNumber, 0);
                            this.cng(this.bqa, stageNumber, 1);
                            this.cng(this.bpy, stageNumber, 2);
                            break;
                        case 5:
                            this.cng(this.bqm, stageNumber, 0);
                            this.cng(this.bqn, stageNumber, 1);
                            this.cng(this.bql, stageNumber, 2);
                            break;
                        case 4:
                            this.cng(this.bqz, stageNumber, 0);
                            this.cng(this.bra, stageNumber, 1);
                            this.cng(this.bqy, stageNumber, 2);
                            break;
                        case 3:
                            this.cng(this.brl, stageNumber, 0);
                            this.cng(this.brm, stageNumber, 1);
                            this.cng(this.brk, stageNumber, 2);
                            break;
                        case 2:
                            this.cng(this.brt, stageNumber, 0);
                            this.cng(this.bru, stageNumber, 1);
                            this.cng(this.brs, stageNumber, 2);
                            break;
                        case 1:
                            this.cng(this.bpv, stageNumber, 0);
                            this.cng(this.bpw, stageNumber, 1);
                            this.cng(this.bpt, stageNumber, 2);
                            break;
                    }
                }
                // Scores[32..34] fill phaseAlarmWords and Scores[35] fills alarmWord. The masks
                // were copied from settingWords[12] and [13] earlier in this same block.
                this.phaseAlarmWords[0] = this.Scores[32];
                this.phaseAlarmWords[1] = this.Scores[33];
                this.phaseAlarmWords[2] = this.Scores[34];
                this.alarmWord = this.Scores[35];
                // Ten phase-alarm rows (0..9). Each receives its row index, the shared mask, all
                // three words, its three lamps and its caption.
                this.ShowPhaseAlarmRow(0, this.phaseAlarmMask, this.phaseAlarmWords, this.phaseAlarm0L1Lamp, this.phaseAlarm0L2Lamp, this.phaseAlarm0L3Lamp, this.phaseAlarm0Caption);
                this.ShowPhaseAlarmRow(1, this.phaseAlarmMask, this.phaseAlarmWords, this.phaseAlarm1L1Lamp, this.phaseAlarm1L2Lamp, this.phaseAlarm1L3Lamp, this.phaseAlarm1Caption);
                this.ShowPhaseAlarmRow(2, this.phaseAlarmMask, this.phaseAlarmWords, this.phaseAlarm2L1Lamp, this.phaseAlarm2L2Lamp, this.phaseAlarm2L3Lamp, this.phaseAlarm2Caption);
                this.ShowPhaseAlarmRow(3, this.phaseAlarmMask, this.phaseAlarmWords, this.phaseAlarm3L1Lamp, this.phaseAlarm3L2Lamp, this.phaseAlarm3L3Lamp, this.phaseAlarm3Caption);
                this.ShowPhaseAlarmRow(4, this.phaseAlarmMask, this.phaseAlarmWords, this.phaseAlarm4L1Lamp, this.phaseAlarm4L2Lamp, this.phaseAlarm4L3Lamp, this.phaseAlarm4Caption);
                this.ShowPhaseAlarmRow(5, this.phaseAlarmMask, this.phaseAlarmWords, this.phaseAlarm5L1Lamp, this.phaseAlarm5L2Lamp, this.phaseAlarm5L3Lamp, this.phaseAlarm5Caption);
                this.ShowPhaseAlarmRow(6, this.phaseAlarmMask, this.phaseAlarmWords, this.phaseAlarm6L1Lamp, this.phaseAlarm6L2Lamp, this.phaseAlarm6L3Lamp, this.phaseAlarm6Caption);
                this.ShowPhaseAlarmRow(7, this.phaseAlarmMask, this.phaseAlarmWords, this.phaseAlarm7L1Lamp, this.phaseAlarm7L2Lamp, this.phaseAlarm7L3Lamp, this.phaseAlarm7Caption);
                this.ShowPhaseAlarmRow(8, this.phaseAlarmMask, this.phaseAlarmWords, this.phaseAlarm8L1Lamp, this.phaseAlarm8L2Lamp, this.phaseAlarm8L3Lamp, this.phaseAlarm8Caption);
                this.ShowPhaseAlarmRow(9, this.phaseAlarmMask, this.phaseAlarmWords, this.phaseAlarm9L1Lamp, this.phaseAlarm9L2Lamp, this.phaseAlarm9L3Lamp, this.phaseAlarm9Caption);
                // Eleven single alarm rows (0..10) share alarmMask and alarmWord. Each row gets
                // its own lamp and caption.
                this.ShowAlarmRow(0, this.alarmMask, this.alarmWord, this.alarm0Lamp, this.alarm0Caption);
                this.ShowAlarmRow(1, this.alarmMask, this.alarmWord, this.alarm1Lamp, this.alarm1Caption);
                this.ShowAlarmRow(2, this.alarmMask, this.alarmWord, this.alarm2Lamp, this.alarm2Caption);
                this.ShowAlarmRow(3, this.alarmMask, this.alarmWord, this.alarm3Lamp, this.alarm3Caption);
                this.ShowAlarmRow(4, this.alarmMask, this.alarmWord, this.alarm4Lamp, this.alarm4Caption);
                this.ShowAlarmRow(5, this.alarmMask, this.alarmWord, this.alarm5Lamp, this.alarm5Caption);
                this.ShowAlarmRow(6, this.alarmMask, this.alarmWord, this.alarm6Lamp, this.alarm6Caption);
                this.ShowAlarmRow(7, this.alarmMask, this.alarmWord, this.alarm7Lamp, this.alarm7Caption);
                this.ShowAlarmRow(8, this.alarmMask, this.alarmWord, this.alarm8Lamp, this.alarm8Caption);
                this.ShowAlarmRow(9, this.alarmMask, this.alarmWord, this.alarm9Lamp, this.alarm9Caption);
                this.ShowAlarmRow(10, this.alarmMask, this.alarmWord, this.alarm10Lamp, this.alarm10Caption);
                });
            }
        }
    }
}
