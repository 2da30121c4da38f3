/*
 * Runs a background polling loop that waits until deviceAnswered becomes true. After that, each
 * cycle repaints the waveform and harmonics tabs on the form's thread, calls ReadDeviceData on the
 * loop thread, and then turns the shared register arrays (huq, hus, hut, huu, huv, huw, hux) and
 * the device, clock and relay objects into readouts, dials, gauges, grids and labels on the form's
 * thread again. Both UI passes go through Control.Invoke, which blocks the loop thread until the
 * delegate finishes, so every cycle runs strictly as draw, read, draw. Measured values are scaled
 * by the shared ratios hqd and hqc. After ScaleToUnit or ScaleValues, slot 0 of hpq is read as a
 * power-of-1000 exponent and reused for unit labels, dial ranges and totals. Most drawing depends
 * on which tab of haf is selected, but the frequency readout, the unit labels and the two total
 * gauges are refreshed on every cycle.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;
using Norvavan.Tools;
using System.Timers;
using System.Threading;

// 声明命名空间
namespace Components
{
    // 主窗体  表达程序主体界面
    public partial class ComponentForm : Form
    {
        #region  主线程函数    ...........................................................................
        // 主线程函数
        public void RunUpdateLoop()
        {
            // 声明双精度浮点数存储变量
            double powerExponentA, powerExponentB, powerExponentC, value26, value27, value28, value30,
                voltageScale, currentScale, powerScaleA, powerScaleB, powerScaleC;
            // 声明长整形变量
            long primary02, primary05, primary08, primary14, primary17, primary20, primary23, primary26, primary29, primary32, primary35, primary38,
                primary61, primary64, primary67, primary73, primary76, primary79, primary82, primary85, primary88, primary91, primary94, primary97,
                secondary02, secondary05, secondary08, secondary14, secondary17, secondary20, secondary23, secondary26, secondary29, secondary32, secondary35, secondary38,
                extra00, extra03, extra06, extra09, extra12, extra15, channel00, channel03, channel06, channel09, channel12, channel15;
            // All of these locals are assigned within a cycle before they are read. The three
            // power exponents come from the power blocks, each scale factor from the meter-dial
            // branch that uses it, and the energy values and energyFactor only inside the
            // energy-tab branch. No value is relied on from one cycle to the next.
            double energyFactor;
            // 设置线程运行优先级为最低级
            Thread.CurrentThread.Priority = ThreadPriority.Lowest;
            // The loop has no break or return. While the device has not answered it sleeps 100 ms
            // per turn. Once deviceAnswered is true, the else branch has no sleep of its own, so
            // its pace is set only by how long ReadDeviceData and the two Invoke calls take.
            while (true)
            {
                // 等候启动主函数标识
                if (deviceAnswered == false)
                {
                    // Sleeping here keeps the waiting state from spinning, and a change of
                    // deviceAnswered is noticed within about 100 ms.
                    Thread.Sleep(100);
                }
                // 开始运行主函数
                else
                {
                    // First UI pass. Invoke runs this delegate on the form's thread and waits for
                    // it, so the controls are only touched from that thread. ReadDeviceData below
                    // does not start until the waveform and harmonics tabs have been redrawn from
                    // the data of the previous read.
                    this.Invoke((MethodInvoker)delegate {
                    // Waveform tab. Each tab in this method is identified by comparing
                    // SelectedTab.Name with a string-table entry, and a mismatch simply skips that
                    // block.
                    if (haf.SelectedTab.Name == LicenseGuard.StringTable.imt(121036))
                    {
                        // The six checkboxes are copied into the two visibility arrays on every
                        // pass, indexes 0–2 for each array. ComputeWaveform and DrawWaveform
                        // therefore see the boxes as they are at this moment, not as they were at
                        // the last checkbox event.
                        if (gxw.Checked) voltageTraceVisible[0] = true; else voltageTraceVisible[0] = false;
                        if (gxu.Checked) voltageTraceVisible[1] = true; else voltageTraceVisible[1] = false;
                        if (gxx.Checked) voltageTraceVisible[2] = true; else voltageTraceVisible[2] = false;
                        if (gxp.Checked) currentTraceVisible[0] = true; else currentTraceVisible[0] = false;
                        if (gxr.Checked) currentTraceVisible[1] = true; else currentTraceVisible[1] = false;
                        if (gxq.Checked) currentTraceVisible[2] = true; else currentTraceVisible[2] = false;
                        // Voltage traces are computed and drawn before the current traces, with
                        // gxv.Value × 0.1 as the scale argument: a value of 10 passes 1.0. Both
                        // trace sets are computed with the size of gxn, so they share one drawing
                        // area.
                        ComputeWaveform(voltageWaveform, gxv.Value * 0.1, gxn.Size.Width, gxn.Size.Height, 5, voltageTraceVisible, voltageWaveformBounds, voltageWaveformPoints);
                        DrawWaveform(voltageWaveformPens, voltageWaveformPoints, voltageWaveformPaths, voltageTraceVisible, true, waveformGraphics);
                        // The current scale is gxs.Value × 0.1 × 3/4, so a value of 10 passes 0.75
                        // instead of 1.0. The fraction uses double literals; an integer 3/4 would
                        // evaluate to 0 and flatten every trace.
                        ComputeWaveform(currentWaveform, gxs.Value * 0.1 * 3d / 4d, gxn.Size.Width, gxn.Size.Height, 5, currentTraceVisible, currentWaveformBounds, currentWaveformPoints);
                        DrawWaveform(currentWaveformPens, currentWaveformPoints, currentWaveformPaths, currentTraceVisible, false, waveformGraphics);
                        // The grid is drawn last, after both trace sets. It receives both bounds
                        // arrays, which were just passed to the two ComputeWaveform calls, so this
                        // call must stay after them.
                        DrawWaveformGrid(gxn.Size.Width, gxn.Size.Height, voltageWaveformBounds, currentWaveformBounds, 5, waveformGraphics);
                    }
                    // Harmonics tab. When it is selected, the labels, highlight colours and chart
                    // are refreshed from hve, hvf, hvg and hvh. When it is not, the else at the
                    // end of this block clears harmonicsVisible.
                    if (haf.SelectedTab.Name == LicenseGuard.StringTable.imt(121078))
                    {
                        // Column 0 of hve and hvf goes to these six fixed labels on every refresh,
                        // rows 0–2 of each array in order, whatever gsd is set to.
                        gxh.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[0, 0]);
                        gwq.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[1, 0]);
                        gvz.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[2, 0]);
                        gve.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[0, 0]);
                        gun.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[1, 0]);
                        gtw.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[2, 0]);
                        // selectedHarmonic k picks the group to highlight: the six labels that
                        // show column k below, three tied to hvg/hve and three to hvh/hvf. Each
                        // case whitens the groups for k−1 and k+1, with 15 and 0 counting as
                        // neighbours. It then greys one trio of group k according to grp, the same
                        // flag that picks hvg or hvh for the chart. Since only neighbours are
                        // whitened, the colours stay consistent while the selection moves one step
                        // at a time. A value outside 0–15 changes no colours.
                        switch (selectedHarmonic)
                        {
                            // Case 0 first whitens the group for column 15 (gwu, gwd, gvk, gut,
                            // guc, gtl); this is how the step from 15 back to 0 is handled.
                            case 0:
                                gwu.BackColor = Color.White; gwd.BackColor = Color.White; gvk.BackColor = Color.White; gut.BackColor = Color.White; guc.BackColor = Color.White; gtl.BackColor = Color.White;
                                // With grp checked, the trio showing hvg/hve for this column turns
                                // LightGray and the hvh/hvf trio turns white. Unchecked, the
                                // colours swap. Either way exactly one trio of the selected group
                                // is grey.
                                if (grp.Checked == true) { gxk.BackColor = Color.LightGray; gwt.BackColor = Color.LightGray; gwc.BackColor = Color.LightGray; gur.BackColor = Color.White; gua.BackColor = Color.White; gti.BackColor = Color.White; }
                                else { gxk.BackColor = Color.White; gwt.BackColor = Color.White; gwc.BackColor = Color.White; gur.BackColor = Color.LightGray; gua.BackColor = Color.LightGray; gti.BackColor = Color.LightGray; }
                                gxj.BackColor = Color.White; gws.BackColor = Color.White; gwb.BackColor = Color.White; gvh.BackColor = Color.White; guq.BackColor = Color.White; gtz.BackColor = Color.White;
                                break;
                            // Case 1 follows the same pattern. Column 0's group is whitened,
                            // column 1's group (gxj, gws, gwb / gvh, guq, gtz) is highlighted and
                            // column 2's group is whitened. Every case up to 14 shifts this by one
                            // column.
                            case 1:
                                gxk.BackColor = Color.White; gwt.BackColor = Color.White; gwc.BackColor = Color.White; gur.BackColor = Color.White; gua.BackColor = Color.White; gti.BackColor = Color.White;
                                if (grp.Checked == true) { gxj.BackColor = Color.LightGray; gws.BackColor = Color.LightGray; gwb.BackColor = Color.LightGray; gvh.BackColor = Color.White; guq.BackColor = Color.White; gtz.BackColor = Color.White; }
                                else { gxj.BackColor = Color.White; gws.BackColor = Color.White; gwb.BackColor = Color.White; gvh.BackColor = Color.LightGray; guq.BackColor = Color.LightGray; gtz.BackColor = Color.LightGray; }
                                gxi.BackColor = Color.White; gwr.BackColor = Color.White; gwa.BackColor = Color.White; gvg.BackColor = Color.White; gup.BackColor = Color.White; gty.BackColor = Color.White;
                                break;
                            case 2:
                                gxj.BackColor = Color.White; gws.BackColor = Color.White; gwb.BackColor = Color.White; gvh.BackColor = Color.White; guq.BackColor = Color.White; gtz.BackColor = Color.White;
                                if (grp.Checked == true) { gxi.BackColor = Color.LightGray; gwr.BackColor = Color.LightGray; gwa.BackColor = Color.LightGray; gvg.BackColor = Color.White; gup.BackColor = Color.White; gty.BackColor = Color.White; }
                                else { gxi.BackColor = Color.White; gwr.BackColor = Color.White; gwa.BackColor = Color.White; gvg.BackColor = Color.LightGray; gup.BackColor = Color.LightGray; gty.BackColor = Color.LightGray; }
                                gxg.BackColor = Color.White; gwp.BackColor = Color.White; gvy.BackColor = Color.White; gvf.BackColor = Color.White; guo.BackColor = Color.White; gtx.BackColor = Color.White;
                                break;
                            case 3:
                                gxi.BackColor = Color.White; gwr.BackColor = Color.White; gwa.BackColor = Color.White; gvg.BackColor = Color.White; gup.BackColor = Color.White; gty.BackColor = Color.White;
                                if (grp.Checked == true) { gxg.BackColor = Color.LightGray; gwp.BackColor = Color.LightGray; gvy.BackColor = Color.LightGray; gvf.BackColor = Color.White; guo.BackColor = Color.White; gtx.BackColor = Color.White; }
                                else { gxg.BackColor = Color.White; gwp.BackColor = Color.White; gvy.BackColor = Color.White; gvf.BackColor = Color.LightGray; guo.BackColor = Color.LightGray; gtx.BackColor = Color.LightGray; }
                                gxf.BackColor = Color.White; gwo.BackColor = Color.White; gvx.BackColor = Color.White; gvd.BackColor = Color.White; gum.BackColor = Color.White; gtv.BackColor = Color.White;
                                break;
                            case 4:
                                gxg.BackColor = Color.White; gwp.BackColor = Color.White; gvy.BackColor = Color.White; gvf.BackColor = Color.White; guo.BackColor = Color.White; gtx.BackColor = Color.White;
                                if (grp.Checked == true) { gxf.BackColor = Color.LightGray; gwo.BackColor = Color.LightGray; gvx.BackColor = Color.LightGray; gvd.BackColor = Color.White; gum.BackColor = Color.White; gtv.BackColor = Color.White; }
                                else { gxf.BackColor = Color.White; gwo.BackColor = Color.White; gvx.BackColor = Color.White; gvd.BackColor = Color.LightGray; gum.BackColor = Color.LightGray; gtv.BackColor = Color.LightGray; }
                                gxe.BackColor = Color.White; gwn.BackColor = Color.White; gvw.BackColor = Color.White; gvc.BackColor = Color.White; gul.BackColor = Color.White; gtu.BackColor = Color.White;
                                break;
                            case 5:
                                gxf.BackColor = Color.White; gwo.BackColor = Color.White; gvx.BackColor = Color.White; gvd.BackColor = Color.White; gum.BackColor = Color.White; gtv.BackColor = Color.White;
                                if (grp.Checked == true) { gxe.BackColor = Color.LightGray; gwn.BackColor = Color.LightGray; gvw.BackColor = Color.LightGray; gvc.BackColor = Color.White; gul.BackColor = Color.White; gtu.BackColor = Color.White; }
                                else { gxe.BackColor = Color.White; gwn.BackColor = Color.White; gvw.BackColor = Color.White; gvc.BackColor = Color.LightGray; gul.BackColor = Color.LightGray; gtu.BackColor = Color.LightGray; }
                                gxb.BackColor = Color.White; gwk.BackColor = Color.White; gvt.BackColor = Color.White; gvb.BackColor = Color.White; guk.BackColor = Color.White; gtt.BackColor = Color.White;
                                break;
                            case 6:
                                gxe.BackColor = Color.White; gwn.BackColor = Color.White; gvw.BackColor = Color.White; gvc.BackColor = Color.White; gul.BackColor = Color.White; gtu.BackColor = Color.White;
                                if (grp.Checked == true) { gxb.BackColor = Color.LightGray; gwk.BackColor = Color.LightGray; gvt.BackColor = Color.LightGray; gvb.BackColor = Color.White; guk.BackColor = Color.White; gtt.BackColor = Color.White; }
                                else { gxb.BackColor = Color.White; gwk.BackColor = Color.White; gvt.BackColor = Color.White; gvb.BackColor = Color.LightGray; guk.BackColor = Color.LightGray; gtt.BackColor = Color.LightGray; }
                                gxd.BackColor = Color.White; gwm.BackColor = Color.White; gvv.BackColor = Color.White; guy.BackColor = Color.White; guh.BackColor = Color.White; gtq.BackColor = Color.White;
                                break;
                            case 7:
                                gxb.BackColor = Color.White; gwk.BackColor = Color.White; gvt.BackColor = Color.White; gvb.BackColor = Color.White; guk.BackColor = Color.White; gtt.BackColor = Color.White;
                                if (grp.Checked == true) { gxd.BackColor = Color.LightGray; gwm.BackColor = Color.LightGray; gvv.BackColor = Color.LightGray; guy.BackColor = Color.White; guh.BackColor = Color.White; gtq.BackColor = Color.White; }
                                else { gxd.BackColor = Color.White; gwm.BackColor = Color.White; gvv.BackColor = Color.White; guy.BackColor = Color.LightGray; guh.BackColor = Color.LightGray; gtq.BackColor = Color.LightGray; }
                                gxc.BackColor = Color.White; gwl.BackColor = Color.White; gvu.BackColor = Color.White; gva.BackColor = Color.White; guj.BackColor = Color.White; gts.BackColor = Color.White;
                                break;
                            case 8:
                                gxd.BackColor = Color.White; gwm.BackColor = Color.White; gvv.BackColor = Color.White; guy.BackColor = Color.White; guh.BackColor = Color.White; gtq.BackColor = Color.White;
                                if (grp.Checked == true) { gxc.BackColor = Color.LightGray; gwl.BackColor = Color.LightGray; gvu.BackColor = Color.LightGray; gva.BackColor = Color.White; guj.BackColor = Color.White; gts.BackColor = Color.White; }
                                else { gxc.BackColor = Color.White; gwl.BackColor = Color.White; gvu.BackColor = Color.White; gva.BackColor = Color.LightGray; guj.BackColor = Color.LightGray; gts.BackColor = Color.LightGray; }
                                gxa.BackColor = Color.White; gwj.BackColor = Color.White; gvs.BackColor = Color.White; guz.BackColor = Color.White; gui.BackColor = Color.White; gtr.BackColor = Color.White;
                                break;
                            case 9:
                                gxc.BackColor = Color.White; gwl.BackColor = Color.White; gvu.BackColor = Color.White; gva.BackColor = Color.White; guj.BackColor = Color.White; gts.BackColor = Color.White;
                                if (grp.Checked == true) { gxa.BackColor = Color.LightGray; gwj.BackColor = Color.LightGray; gvs.BackColor = Color.LightGray; guz.BackColor = Color.White; gui.BackColor = Color.White; gtr.BackColor = Color.White; }
                                else { gxa.BackColor = Color.White; gwj.BackColor = Color.White; gvs.BackColor = Color.White; guz.BackColor = Color.LightGray; gui.BackColor = Color.LightGray; gtr.BackColor = Color.LightGray; }
                                gwz.BackColor = Color.White; gwi.BackColor = Color.White; gvr.BackColor = Color.White; gux.BackColor = Color.White; gug.BackColor = Color.White; gtp.BackColor = Color.White;
                                break;
                            case 10:
                                gxa.BackColor = Color.White; gwj.BackColor = Color.White; gvs.BackColor = Color.White; guz.BackColor = Color.White; gui.BackColor = Color.White; gtr.BackColor = Color.White;
                                if (grp.Checked == true) { gwz.BackColor = Color.LightGray; gwi.BackColor = Color.LightGray; gvr.BackColor = Color.LightGray; gux.BackColor = Color.White; gug.BackColor = Color.White; gtp.BackColor = Color.White; }
                                else { gwz.BackColor = Color.White; gwi.BackColor = Color.White; gvr.BackColor = Color.White; gux.BackColor = Color.LightGray; gug.BackColor = Color.LightGray; gtp.BackColor = Color.LightGray; }
                                gwy.BackColor = Color.White; gwh.BackColor = Color.White; gvq.BackColor = Color.White; guw.BackColor = Color.White; guf.BackColor = Color.White; gto.BackColor = Color.White;
                                break;
                            case 11:
                                gwz.BackColor = Color.White; gwi.BackColor = Color.White; gvr.BackColor = Color.White; gux.BackColor = Color.White; gug.BackColor = Color.White; gtp.BackColor = Color.White;
                                if (grp.Checked == true) { gwy.BackColor = Color.LightGray; gwh.BackColor = Color.LightGray; gvq.BackColor = Color.LightGray; guw.BackColor = Color.White; guf.BackColor = Color.White; gto.BackColor = Color.White; }
                                else { gwy.BackColor = Color.White; gwh.BackColor = Color.White; gvq.BackColor = Color.White; guw.BackColor = Color.LightGray; guf.BackColor = Color.LightGray; gto.BackColor = Color.LightGray; }
                                gwv.BackColor = Color.White; gwe.BackColor = Color.White; gvn.BackColor = Color.White; guv.BackColor = Color.White; gue.BackColor = Color.White; gtn.BackColor = Color.White;
                                break;
                            case 12:
                                gwy.BackColor = Color.White; gwh.BackColor = Color.White; gvq.BackColor = Color.White; guw.BackColor = Color.White; guf.BackColor = Color.White; gto.BackColor = Color.White;
                                if (grp.Checked == true) { gwv.BackColor = Color.LightGray; gwe.BackColor = Color.LightGray; gvn.BackColor = Color.LightGray; guv.BackColor = Color.White; gue.BackColor = Color.White; gtn.BackColor = Color.White; }
                                else { gwv.BackColor = Color.White; gwe.BackColor = Color.White; gvn.BackColor = Color.White; guv.BackColor = Color.LightGray; gue.BackColor = Color.LightGray; gtn.BackColor = Color.LightGray; }
                                gwx.BackColor = Color.White; gwg.BackColor = Color.White; gvp.BackColor = Color.White; gus.BackColor = Color.White; gub.BackColor = Color.White; gtk.BackColor = Color.White;
                                break;
                            case 13:
                                gwv.BackColor = Color.White; gwe.BackColor = Color.White; gvn.BackColor = Color.White; guv.BackColor = Color.White; gue.BackColor = Color.White; gtn.BackColor = Color.White;
                                if (grp.Checked == true) { gwx.BackColor = Color.LightGray; gwg.BackColor = Color.LightGray; gvp.BackColor = Color.LightGray; gus.BackColor = Color.White; gub.BackColor = Color.White; gtk.BackColor = Color.White; }
                                else { gwx.BackColor = Color.White; gwg.BackColor = Color.White; gvp.BackColor = Color.White; gus.BackColor = Color.LightGray; gub.BackColor = Color.LightGray; gtk.BackColor = Color.LightGray; }
                                gww.BackColor = Color.White; gwf.BackColor = Color.White; gvo.BackColor = Color.White; guu.BackColor = Color.White; gud.BackColor = Color.White; gtm.BackColor = Color.White;
                                break;
                            case 14:
                                gwx.BackColor = Color.White; gwg.BackColor = Color.White; gvp.BackColor = Color.White; gus.BackColor = Color.White; gub.BackColor = Color.White; gtk.BackColor = Color.White;
                                if (grp.Checked == true) { gww.BackColor = Color.LightGray; gwf.BackColor = Color.LightGray; gvo.BackColor = Color.LightGray; guu.BackColor = Color.White; gud.BackColor = Color.White; gtm.BackColor = Color.White; }
                                else { gww.BackColor = Color.White; gwf.BackColor = Color.White; gvo.BackColor = Color.White; guu.BackColor = Color.LightGray; gud.BackColor = Color.LightGray; gtm.BackColor = Color.LightGray; }
                                gwu.BackColor = Color.White; gwd.BackColor = Color.White; gvk.BackColor = Color.White; gut.BackColor = Color.White; guc.BackColor = Color.White; gtl.BackColor = Color.White;
                                break;
                            // Case 15 whitens the column-14 group before highlighting column 15.
                            case 15:
                                gww.BackColor = Color.White; gwf.BackColor = Color.White; gvo.BackColor = Color.White; guu.BackColor = Color.White; gud.BackColor = Color.White; gtm.BackColor = Color.White;
                                if (grp.Checked == true) { gwu.BackColor = Color.LightGray; gwd.BackColor = Color.LightGray; gvk.BackColor = Color.LightGray; gut.BackColor = Color.White; guc.BackColor = Color.White; gtl.BackColor = Color.White; }
                                else { gwu.BackColor = Color.White; gwd.BackColor = Color.White; gvk.BackColor = Color.White; gut.BackColor = Color.LightGray; guc.BackColor = Color.LightGray; gtl.BackColor = Color.LightGray; }
                                // It then whitens the column-0 group (gxk … gti), which closes the
                                // ring with case 0.
                                gxk.BackColor = Color.White; gwt.BackColor = Color.White; gwc.BackColor = Color.White; gur.BackColor = Color.White; gua.BackColor = Color.White; gti.BackColor = Color.White;
                                break;
                        }
                        // harmonicsUpdated is set on every refresh of this tab, whether or not any
                        // value changed.
                        harmonicsUpdated = true;
                        // grp picks the data set for the chart: hvg when checked, hvh otherwise.
                        // The chart gets the size of gxl, the selected column, the grz state and
                        // harmonicsChartGraphics.
                        if (grp.Checked == true) DrawHarmonicsChart(hvg, gxl.Size.Width, gxl.Size.Height, selectedHarmonic, 5, grz.Checked, harmonicsChartGraphics);
                        else DrawHarmonicsChart(hvh, gxl.Size.Width, gxl.Size.Height, selectedHarmonic, 5, grz.Checked, harmonicsChartGraphics);
                        // gsd chooses what the 96 labels show. Checked: all 16 columns of hvg in
                        // the first trio of each group and of hvh in the second trio, all with one
                        // prefix. Unchecked: hve and hvf with their own prefixes, except that
                        // column 0 shows voltageRms and currentRms. In that case hve/hvf column 0
                        // stays visible only on the fixed labels above.
                        if (gsd.Checked == true)
                        {
                            // Row r of the array goes to the r-th label of the trio and column c
                            // to group c. This is the same label-to-column mapping the highlight
                            // switch uses, so the two must be changed together.
                            gxk.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[0, 0]);
                            gwt.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[1, 0]);
                            gwc.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[2, 0]);
                            gxj.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[0, 1]);
                            gws.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[1, 1]);
                            gwb.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[2, 1]);
                            gxi.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[0, 2]);
                            gwr.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[1, 2]);
                            gwa.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[2, 2]);
                            gxg.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[0, 3]);
                            gwp.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[1, 3]);
                            gvy.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[2, 3]);
                            gxf.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[0, 4]);
                            gwo.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[1, 4]);
                            gvx.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[2, 4]);
                            gxe.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[0, 5]);
                            gwn.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[1, 5]);
                            gvw.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[2, 5]);
                            gxb.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[0, 6]);
                            gwk.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[1, 6]);
                            gvt.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[2, 6]);
                            gxd.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[0, 7]);
                            gwm.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[1, 7]);
                            gvv.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[2, 7]);
                            gxc.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[0, 8]);
                            gwl.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[1, 8]);
                            gvu.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[2, 8]);
                            gxa.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[0, 9]);
                            gwj.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[1, 9]);
                            gvs.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[2, 9]);
                            gwz.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[0, 10]);
                            gwi.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[1, 10]);
                            gvr.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[2, 10]);
                            gwy.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[0, 11]);
                            gwh.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[1, 11]);
                            gvq.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[2, 11]);
                            gwv.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[0, 12]);
                            gwe.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[1, 12]);
                            gvn.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[2, 12]);
                            gwx.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[0, 13]);
                            gwg.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[1, 13]);
                            gvp.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[2, 13]);
                            gww.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[0, 14]);
                            gwf.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[1, 14]);
                            gvo.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[2, 14]);
                            gwu.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[0, 15]);
                            gwd.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[1, 15]);
                            gvk.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvg[2, 15]);
                            // From here the second trio of each group is filled from hvh, columns
                            // 0 to 15 in the same order.
                            gur.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[0, 0]);
                            gua.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[1, 0]);
                            gti.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[2, 0]);
                            gvh.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[0, 1]);
                            guq.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[1, 1]);
                            gtz.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[2, 1]);
                            gvg.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[0, 2]);
                            gup.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[1, 2]);
                            gty.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[2, 2]);
                            gvf.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[0, 3]);
                            guo.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[1, 3]);
                            gtx.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[2, 3]);
                            gvd.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[0, 4]);
                            gum.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[1, 4]);
                            gtv.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[2, 4]);
                            gvc.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[0, 5]);
                            gul.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[1, 5]);
                            gtu.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[2, 5]);
                            gvb.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[0, 6]);
                            guk.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[1, 6]);
                            gtt.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[2, 6]);
                            guy.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[0, 7]);
                            guh.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[1, 7]);
                            gtq.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[2, 7]);
                            gva.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[0, 8]);
                            guj.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[1, 8]);
                            gts.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[2, 8]);
                            guz.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[0, 9]);
                            gui.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[1, 9]);
                            gtr.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[2, 9]);
                            gux.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[0, 10]);
                            gug.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[1, 10]);
                            gtp.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[2, 10]);
                            guw.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[0, 11]);
                            guf.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[1, 11]);
                            gto.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[2, 11]);
                            guv.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[0, 12]);
                            gue.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[1, 12]);
                            gtn.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[2, 12]);
                            gus.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[0, 13]);
                            gub.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[1, 13]);
                            gtk.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[2, 13]);
                            guu.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[0, 14]);
                            gud.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[1, 14]);
                            gtm.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[2, 14]);
                            gut.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[0, 15]);
                            guc.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[1, 15]);
                            gtl.Text = LicenseGuard.StringTable.imt(71024) + Convert.ToString(hvh[2, 15]);
                        }
                        else
                        {
                            // In the unchecked view, column 0 shows voltageRms[0..2] in place of
                            // hve[*,0]; columns 1–15 come from hve.
                            gxk.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(voltageRms[0]);
                            gwt.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(voltageRms[1]);
                            gwc.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(voltageRms[2]);
                            gxj.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[0, 1]);
                            gws.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[1, 1]);
                            gwb.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[2, 1]);
                            gxi.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[0, 2]);
                            gwr.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[1, 2]);
                            gwa.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[2, 2]);
                            gxg.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[0, 3]);
                            gwp.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[1, 3]);
                            gvy.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[2, 3]);
                            gxf.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[0, 4]);
                            gwo.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[1, 4]);
                            gvx.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[2, 4]);
                            gxe.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[0, 5]);
                            gwn.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[1, 5]);
                            gvw.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[2, 5]);
                            gxb.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[0, 6]);
                            gwk.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[1, 6]);
                            gvt.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[2, 6]);
                            gxd.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[0, 7]);
                            gwm.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[1, 7]);
                            gvv.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[2, 7]);
                            gxc.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[0, 8]);
                            gwl.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[1, 8]);
                            gvu.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[2, 8]);
                            gxa.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[0, 9]);
                            gwj.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[1, 9]);
                            gvs.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[2, 9]);
                            gwz.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[0, 10]);
                            gwi.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[1, 10]);
                            gvr.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[2, 10]);
                            gwy.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[0, 11]);
                            gwh.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[1, 11]);
                            gvq.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[2, 11]);
                            gwv.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[0, 12]);
                            gwe.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[1, 12]);
                            gvn.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[2, 12]);
                            gwx.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[0, 13]);
                            gwg.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[1, 13]);
                            gvp.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[2, 13]);
                            gww.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[0, 14]);
                            gwf.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[1, 14]);
                            gvo.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[2, 14]);
                            gwu.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[0, 15]);
                            gwd.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[1, 15]);
                            gvk.Text = LicenseGuard.StringTable.imt(71008) + Convert.ToString(hve[2, 15]);
                            // The current side works the same way: currentRms[0..2] for column 0,
                            // then hvf for columns 1–15.
                            gur.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(currentRms[0]);
                            gua.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(currentRms[1]);
                            gti.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(currentRms[2]);
                            gvh.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[0, 1]);
                            guq.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[1, 1]);
                            gtz.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[2, 1]);
                            gvg.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[0, 2]);
                            gup.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[1, 2]);
                            gty.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[2, 2]);
                            gvf.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[0, 3]);
                            guo.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[1, 3]);
                            gtx.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[2, 3]);
                            gvd.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[0, 4]);
                            gum.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[1, 4]);
                            gtv.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[2, 4]);
                            gvc.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[0, 5]);
                            gul.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[1, 5]);
                            gtu.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[2, 5]);
                            gvb.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[0, 6]);
                            guk.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[1, 6]);
                            gtt.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[2, 6]);
                            guy.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[0, 7]);
                            guh.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[1, 7]);
                            gtq.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[2, 7]);
                            gva.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[0, 8]);
                            guj.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[1, 8]);
                            gts.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[2, 8]);
                            guz.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[0, 9]);
                            gui.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[1, 9]);
                            gtr.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[2, 9]);
                            gux.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[0, 10]);
                            gug.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[1, 10]);
                            gtp.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[2, 10]);
                            guw.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[0, 11]);
                            guf.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[1, 11]);
                            gto.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[2, 11]);
                            guv.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[0, 12]);
                            gue.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[1, 12]);
                            gtn.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[2, 12]);
                            gus.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[0, 13]);
                            gub.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[1, 13]);
                            gtk.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[2, 13]);
                            guu.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[0, 14]);
                            gud.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[1, 14]);
                            gtm.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[2, 14]);
                            gut.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[0, 15]);
                            guc.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[1, 15]);
                            gtl.Text = LicenseGuard.StringTable.imt(71016) + Convert.ToString(hvf[2, 15]);
                        }
                    }
                    else harmonicsVisible = false;
                    });
                    // The device read runs on the loop thread between the two Invoke calls, so the
                    // form's thread is not held while it runs. The second delegate then works on
                    // whatever ReadDeviceData left in the shared arrays and objects.
                    ReadDeviceData();
                    // Second UI pass, on the form's thread. Every register read above is converted
                    // into display state here.
                    this.Invoke((MethodInvoker)delegate {
                    // ApplyCurrentRatio runs once per change of hqc. appliedCurrentRatio remembers
                    // the hqc it last ran for, so later cycles with the same ratio skip the call.
                    if (appliedCurrentRatio != hqc)
                    {
                        ApplyCurrentRatio();
                        appliedCurrentRatio = hqc;
                    }
                    // Each counter is built from two 16-bit words, high word first: 0x0001 and
                    // 0x0002 give 0x00010002 = 65538. Converting to UInt32 before the shift keeps
                    // the result unsigned.
                    counterValue1 = System.Convert.ToUInt32(counterWords[0]) << 16 | System.Convert.ToUInt32(counterWords[1]);
                    counterValue2 = System.Convert.ToUInt32(counterWords[2]) << 16 | System.Convert.ToUInt32(counterWords[3]);
                    // statusFlag mirrors bit 0 of huq[1] only; the other bits of that word are
                    // ignored here.
                    if ((huq[1] & 1) == 0x00) statusFlag = false; else statusFlag = true;
                    // This readout is drawn on every cycle, whichever tab is shown. The division
                    // uses a double literal, so a raw 500 shows as 50 and 499 as 49.9 rather than
                    // a truncated value.
                    drawResult = DrawValue(3, 3, gre.Size.Width - 2, gre.Size.Height - 3, 4, Convert.ToString(huq[31] / 10d) + LicenseGuard.StringTable.imt(46272), frequencyGraphics);
                    // A fresh four-slot hpq is created before each quantity. Slots 1–3 hold the
                    // three phase values. Slot 0 starts at 0 and is read after ScaleToUnit as the
                    // unit exponent, so no exponent from the previous quantity can carry over.
                    hpq = new double[4];
                    // hip selects the source registers and the limit. Checked, it uses huq[45..47]
                    // with a limit of hqd × 500; unchecked, huq[3..5] with hqd × 300. The checkbox
                    // caption is switched to a matching localized text.
                    if (hip.Checked)
                    {
                        hip.Text = Norvavan.Tools.Language.getInstance().GetString(LicenseGuard.StringTable.imt(72646));
                        // Raw registers are tenths scaled by hqd: 2300 with hqd = 1 becomes 230.
                        hpq[1] = huq[45] * hqd / 10d;
                        hpq[2] = huq[46] * hqd / 10d;
                        hpq[3] = huq[47] * hqd / 10d;
                        // The second argument is the full-scale figure passed to ScaleToUnit for
                        // this quantity; after the call hpq[0] is handed to ShowUnit.
                        ScaleToUnit(hpq, hqd * 500f);
                    }
                    else
                    {
                        hip.Text = Norvavan.Tools.Language.getInstance().GetString(LicenseGuard.StringTable.imt(70898));
                        hpq[1] = huq[3] * hqd / 10d;
                        hpq[2] = huq[4] * hqd / 10d;
                        hpq[3] = huq[5] * hqd / 10d;
                        ScaleToUnit(hpq, hqd * 300f);
                    }
                    // The unit label is refreshed on every cycle, even though the phase values are
                    // drawn only on the measurement tab.
                    ShowUnit(hpq[0], LicenseGuard.StringTable.imt(13194), gzf);
                    // The per-phase readouts are drawn only while the measurement tab is selected,
                    // from hpq[1..3] as they stand after ScaleToUnit.
                    if (haf.SelectedTab.Name == LicenseGuard.StringTable.imt(31546))
                    {
                        // Each readout is drawn 5 pixels in from its control's edges; width and
                        // height are reduced by 10 for the inset on both sides.
                        drawResult = DrawValue(5, 5, hac.Size.Width - 10, hac.Size.Height - 10, 5, Convert.ToString(hpq[1]) + LicenseGuard.StringTable.imt(35804), voltageL1Graphics);
                        drawResult = DrawValue(5, 5, gzz.Size.Width - 10, gzz.Size.Height - 10, 5, Convert.ToString(hpq[2]) + LicenseGuard.StringTable.imt(35804), voltageL2Graphics);
                        drawResult = DrawValue(5, 5, gzx.Size.Width - 10, gzx.Size.Height - 10, 5, Convert.ToString(hpq[3]) + LicenseGuard.StringTable.imt(35804), voltageL3Graphics);
                    }
                    // A new array again, so the current exponent starts from 0 instead of the
                    // voltage one.
                    hpq = new double[4];
                    // Current registers are thousandths scaled by hqc: 5000 with hqc = 1 gives 5.
                    hpq[1] = huq[6] * hqc / 1000d;
                    hpq[2] = huq[7] * hqc / 1000d;
                    hpq[3] = huq[8] * hqc / 1000d;
                    // The limit for current is hqc × 6; with hqc = 50 that is 300.
                    ScaleToUnit(hpq, hqc * 6);
                    ShowUnit(hpq[0], LicenseGuard.StringTable.imt(35886), gze);
                    if (haf.SelectedTab.Name == LicenseGuard.StringTable.imt(31546))
                    {
                        drawResult = DrawValue(5, 5, gzt.Size.Width - 10, gzt.Size.Height - 10, 5, Convert.ToString(hpq[1]) + LicenseGuard.StringTable.imt(35804), currentL1Graphics);
                        drawResult = DrawValue(5, 5, gzp.Size.Width - 10, gzp.Size.Height - 10, 5, Convert.ToString(hpq[2]) + LicenseGuard.StringTable.imt(35804), currentL2Graphics);
                        drawResult = DrawValue(5, 5, gzy.Size.Width - 10, gzy.Size.Height - 10, 5, Convert.ToString(hpq[3]) + LicenseGuard.StringTable.imt(35804), currentL3Graphics);
                    }
                    // The three power blocks share one pattern: register × (hqc × hqd), a limit of
                    // hqc × hqd × 1600, and their slot-0 exponent saved for the totals. The
                    // registers are huq[9..11], huq[12..14] and huq[15..17].
                    hpq = new double[4];
                    hpq[1] = huq[9] * (hqc * hqd);
                    hpq[2] = huq[10] * (hqc * hqd);
                    hpq[3] = huq[11] * (hqc * hqd);
                    ScaleToUnit(hpq, hqc * hqd * 1600f);
                    ShowUnit(hpq[0], LicenseGuard.StringTable.imt(35940), gzd);
                    // Saved for value26, which divides its total by 1000 to this power. The total
                    // then uses the same unit step as the phases: an exponent of 1 divides by
                    // 1000.
                    powerExponentA = hpq[0];
                    if (haf.SelectedTab.Name == LicenseGuard.StringTable.imt(31546))
                    {
                        drawResult = DrawValue(5, 5, gzq.Size.Width - 10, gzq.Size.Height - 10, 5, Convert.ToString(hpq[1]) + LicenseGuard.StringTable.imt(35804), activePowerL1Graphics);
                        drawResult = DrawValue(5, 5, gzu.Size.Width - 10, gzu.Size.Height - 10, 5, Convert.ToString(hpq[2]) + LicenseGuard.StringTable.imt(35804), activePowerL2Graphics);
                        drawResult = DrawValue(5, 5, gzs.Size.Width - 10, gzs.Size.Height - 10, 5, Convert.ToString(hpq[3]) + LicenseGuard.StringTable.imt(35804), activePowerL3Graphics);
                    }
                    // A fresh array again, so this block's exponent is independent of the previous
                    // one.
                    hpq = new double[4];
                    hpq[1] = huq[12] * (hqc * hqd);
                    hpq[2] = huq[13] * (hqc * hqd);
                    hpq[3] = huq[14] * (hqc * hqd);
                    ScaleToUnit(hpq, hqc * hqd * 1600f);
                    ShowUnit(hpq[0], LicenseGuard.StringTable.imt(1712), gzc);
                    // This exponent is used below for both value27 and value28.
                    powerExponentB = hpq[0];
                    if (haf.SelectedTab.Name == LicenseGuard.StringTable.imt(31546))
                    {
                        drawResult = DrawValue(5, 5, gzo.Size.Width - 10, gzo.Size.Height - 10, 5, Convert.ToString(hpq[1]) + LicenseGuard.StringTable.imt(35804), reactivePowerL1Graphics);
                        drawResult = DrawValue(5, 5, gzr.Size.Width - 10, gzr.Size.Height - 10, 5, Convert.ToString(hpq[2]) + LicenseGuard.StringTable.imt(35804), reactivePowerL2Graphics);
                        drawResult = DrawValue(5, 5, gzv.Size.Width - 10, gzv.Size.Height - 10, 5, Convert.ToString(hpq[3]) + LicenseGuard.StringTable.imt(35804), reactivePowerL3Graphics);
                    }
                    // The last power block follows the same pattern with huq[15..17].
                    hpq = new double[4];
                    hpq[1] = huq[15] * (hqc * hqd);
                    hpq[2] = huq[16] * (hqc * hqd);
                    hpq[3] = huq[17] * (hqc * hqd);
                    ScaleToUnit(hpq, hqc * hqd * 1600f);
                    ShowUnit(hpq[0], LicenseGuard.StringTable.imt(36030), gzb);
                    // This exponent is used below for value30.
                    powerExponentC = hpq[0];
                    if (haf.SelectedTab.Name == LicenseGuard.StringTable.imt(31546))
                    {
                        drawResult = DrawValue(5, 5, gzw.Size.Width - 10, gzw.Size.Height - 10, 5, Convert.ToString(hpq[1]) + LicenseGuard.StringTable.imt(35804), apparentPowerL1Graphics);
                        drawResult = DrawValue(5, 5, hab.Size.Width - 10, hab.Size.Height - 10, 5, Convert.ToString(hpq[2]) + LicenseGuard.StringTable.imt(35804), apparentPowerL2Graphics);
                        drawResult = DrawValue(5, 5, haa.Size.Width - 10, haa.Size.Height - 10, 5, Convert.ToString(hpq[3]) + LicenseGuard.StringTable.imt(35804), apparentPowerL3Graphics);
                    }
                    // Totals, on the measurement tab only.
                    if (haf.SelectedTab.Name == LicenseGuard.StringTable.imt(31546))
                    {
                        // huq[52] and huq[53] are drawn exactly as read, with no ratio or unit
                        // scaling.
                        drawResult = DrawValue(5, 5, hiw.Size.Width - 10, hiw.Size.Height - 10, 5,
                            Convert.ToString(huq[52]) + LicenseGuard.StringTable.imt(35804), hle);
                        drawResult = DrawValue(5, 5, hix.Size.Width - 10, hix.Size.Height - 10, 5, Convert.ToString(huq[53]) + LicenseGuard.StringTable.imt(35804), hlf);
                        // Worked example: huq[26] = 4500, hqd = hqc = 1 and powerExponentA = 1
                        // give 4500 / 1000 = 4.5.
                        value26 = huq[26] * hqd * hqc / Math.Pow(1000d, powerExponentA);
                        drawResult = DrawValue(5, 5, hir.Size.Width - 10, hir.Size.Height - 10, 5,
                            Convert.ToString(value26) + LicenseGuard.StringTable.imt(35804), totalActivePowerGraphics);
                        // value27 is scaled like value26 but with the exponent from the
                        // huq[12..14] block.
                        value27 = huq[27] * hqd * hqc / Math.Pow(1000d, powerExponentB);
                        drawResult = DrawValue(5, 5, his.Size.Width - 10, his.Size.Height - 10, 5,
                            Convert.ToString(value27) + LicenseGuard.StringTable.imt(35804), totalReactivePowerGraphics);
                        // value28 is multiplied by −1 and divided using powerExponentB, the same
                        // exponent as value27. A raw 200 with ratios 1 and exponent 0 shows as
                        // −200.
                        value28 = huq[28] * hqd * hqc * -1f / Math.Pow(1000d, powerExponentB);
                        drawResult = DrawValue(5, 5, hit.Size.Width - 10, hit.Size.Height - 10, 5,
                            Convert.ToString(value28) + LicenseGuard.StringTable.imt(35804), hli);
                        // value30 uses powerExponentC from the huq[15..17] block.
                        value30 = huq[30] * hqd * hqc / Math.Pow(1000d, powerExponentC);
                        drawResult = DrawValue(5, 5, hiu.Size.Width - 10, hiu.Size.Height - 10, 5,
                            Convert.ToString(value30) + LicenseGuard.StringTable.imt(35804), totalApparentPowerGraphics);
                    }
                    // These six text fields are updated on every cycle, outside the tab check, so
                    // they stay current while the measurement tab is hidden. Registers are
                    // thousandths: 985 becomes 0.985 and −500 becomes −0.5.
                    powerFactorL1Text = Convert.ToString(huq[18] / 1000d);
                    powerFactorL2Text = Convert.ToString(huq[19] / 1000d);
                    powerFactorL3Text = Convert.ToString(huq[20] / 1000d);
                    cosPhiL1Text = Convert.ToString(huq[22] / 1000d);
                    cosPhiL2Text = Convert.ToString(huq[23] / 1000d);
                    cosPhiL3Text = Convert.ToString(huq[24] / 1000d);
                    // The same six registers are drawn with size argument 6 instead of the 5 used
                    // for the measurement readouts.
                    if (haf.SelectedTab.Name == LicenseGuard.StringTable.imt(31546))
                    {
                        // A register of 1000 draws as 1, because 1000 / 1000d is an exact double.
                        drawResult = DrawValue(5, 5, gyl.Size.Width - 10, gyl.Size.Height - 10, 6, Convert.ToString(huq[18] / 1000d) + LicenseGuard.StringTable.imt(46272), powerFactorL1Graphics);
                        drawResult = DrawValue(5, 5, gyk.Size.Width - 10, gyk.Size.Height - 10, 6, Convert.ToString(huq[19] / 1000d) + LicenseGuard.StringTable.imt(46272), powerFactorL2Graphics);
                        drawResult = DrawValue(5, 5, gyj.Size.Width - 10, gyj.Size.Height - 10, 6, Convert.ToString(huq[20] / 1000d) + LicenseGuard.StringTable.imt(46272), powerFactorL3Graphics);
                        drawResult = DrawValue(5, 5, hct.Size.Width - 10, hct.Size.Height - 10, 6, Convert.ToString(huq[22] / 1000d) + LicenseGuard.StringTable.imt(46272), cosPhiL1Graphics);
                        drawResult = DrawValue(5, 5, hcs.Size.Width - 10, hcs.Size.Height - 10, 6, Convert.ToString(huq[23] / 1000d) + LicenseGuard.StringTable.imt(46272), cosPhiL2Graphics);
                        drawResult = DrawValue(5, 5, hcr.Size.Width - 10, hcr.Size.Height - 10, 6, Convert.ToString(huq[24] / 1000d) + LicenseGuard.StringTable.imt(46272), cosPhiL3Graphics);
                    }
                    if (haf.SelectedTab.Name == LicenseGuard.StringTable.imt(31546))
                    {
                        // Every gauge call uses one geometry: centre at half the host's width and
                        // height, then height / 3 and height / 10, with start and end angles
                        // GaugeAngle(0) − 180 and GaugeAngle(500) − 180 + 7. A 120 × 90 host gives
                        // centre (60, 45), 30 and 9. The scale is drawn before the needle into the
                        // same Graphics, so the needle lands on top. All three power-factor gauges
                        // take their sizes from hbt; the cos-phi gauges use hcy, hcz and hcx.
                        DrawGaugeScale(hbt.Width / 2, hbt.Height / 2, hbt.Height / 3, hbt.Height / 10, 0, GaugeAngle(0) - 180, GaugeAngle(500) - 180 + 7, 180, 2, powerFactorL1GaugeGraphics);
                        // The needle angle comes from GaugeValueAngle of the register in
                        // thousandths; huq[18] = 920 passes 0.92.
                        DrawGaugeNeedle(hbt.Width / 2, hbt.Height / 2, hbt.Height / 3, hbt.Height / 10, 0, GaugeAngle(0) - 180, GaugeAngle(500) - 180 + 7, 180, 3, GaugeValueAngle(huq[18] * 0.001), powerFactorL1GaugeGraphics);
                        DrawGaugeScale(hbt.Width / 2, hbt.Height / 2, hbt.Height / 3, hbt.Height / 10, 0, GaugeAngle(0) - 180, GaugeAngle(500) - 180 + 7, 180, 2, powerFactorL2GaugeGraphics);
                        DrawGaugeNeedle(hbt.Width / 2, hbt.Height / 2, hbt.Height / 3, hbt.Height / 10, 0, GaugeAngle(0) - 180, GaugeAngle(500) - 180 + 7, 180, 3, GaugeValueAngle(huq[19] * 0.001), powerFactorL2GaugeGraphics);
                        DrawGaugeScale(hbt.Width / 2, hbt.Height / 2, hbt.Height / 3, hbt.Height / 10, 0, GaugeAngle(0) - 180, GaugeAngle(500) - 180 + 7, 180, 2, powerFactorL3GaugeGraphics);
                        DrawGaugeNeedle(hbt.Width / 2, hbt.Height / 2, hbt.Height / 3, hbt.Height / 10, 0, GaugeAngle(0) - 180, GaugeAngle(500) - 180 + 7, 180, 3, GaugeValueAngle(huq[20] * 0.001), powerFactorL3GaugeGraphics);
                        DrawGaugeScale(hcy.Width / 2, hcy.Height / 2, hcy.Height / 3, hcy.Height / 10, 0, GaugeAngle(0) - 180, GaugeAngle(500) - 180 + 7, 180, 2, cosPhiL1GaugeGraphics);
                        DrawGaugeNeedle(hcy.Width / 2, hcy.Height / 2, hcy.Height / 3, hcy.Height / 10, 0, GaugeAngle(0) - 180, GaugeAngle(500) - 180 + 7, 180, 3, GaugeValueAngle(huq[22] * 0.001), cosPhiL1GaugeGraphics);
                        DrawGaugeScale(hcz.Width / 2, hcz.Height / 2, hcz.Height / 3, hcz.Height / 10, 0, GaugeAngle(0) - 180, GaugeAngle(500) - 180 + 7, 180, 2, cosPhiL2GaugeGraphics);
                        DrawGaugeNeedle(hcz.Width / 2, hcz.Height / 2, hcz.Height / 3, hcz.Height / 10, 0, GaugeAngle(0) - 180, GaugeAngle(500) - 180 + 7, 180, 3, GaugeValueAngle(huq[23] * 0.001), cosPhiL2GaugeGraphics);
                        DrawGaugeScale(hcx.Width / 2, hcx.Height / 2, hcx.Height / 3, hcx.Height / 10, 0, GaugeAngle(0) - 180, GaugeAngle(500) - 180 + 7, 180, 2, cosPhiL3GaugeGraphics);
                        DrawGaugeNeedle(hcx.Width / 2, hcx.Height / 2, hcx.Height / 3, hcx.Height / 10, 0, GaugeAngle(0) - 180, GaugeAngle(500) - 180 + 7, 180, 3, GaugeValueAngle(huq[24] * 0.001), cosPhiL3GaugeGraphics);
                    }
                    // The two total gauges (huq[21] and huq[25]) sit outside every tab check, so
                    // they are redrawn on every cycle.
                    DrawGaugeScale(hdu.Width / 2, hdu.Height / 2, hdu.Height / 3, hdu.Height / 10, 0, GaugeAngle(0) - 180, GaugeAngle(500) - 180 + 7, 180, 2, totalPowerFactorGaugeGraphics);
                    DrawGaugeNeedle(hdu.Width / 2, hdu.Height / 2, hdu.Height / 3, hdu.Height / 10, 0, GaugeAngle(0) - 180, GaugeAngle(500) - 180 + 7, 180, 3, GaugeValueAngle(huq[21] * 0.001), totalPowerFactorGaugeGraphics);
                    DrawGaugeScale(hdv.Width / 2, hdv.Height / 2, hdv.Height / 3, hdv.Height / 10, 0, GaugeAngle(0) - 180, GaugeAngle(500) - 180 + 7, 180, 2, totalCosPhiGaugeGraphics);
                    DrawGaugeNeedle(hdv.Width / 2, hdv.Height / 2, hdv.Height / 3, hdv.Height / 10, 0, GaugeAngle(0) - 180, GaugeAngle(500) - 180 + 7, 180, 3, GaugeValueAngle(huq[25] * 0.001), totalCosPhiGaugeGraphics);
                    // Meter dial section, measurement tab only. The five checks below are separate
                    // ifs, not else-ifs. If more than one box is checked, each branch runs in turn
                    // and the last one overwrites the captions, the three readouts and the dial
                    // values.
                    if (haf.SelectedTab.Name == LicenseGuard.StringTable.imt(31546))
                    {
                        // Voltage view.
                        if (gzn.Checked == true)
                        {
                            // Source registers and limit follow hip as above. ScaleValues returns
                            // an array that replaces hpq, so its slot 0 supplies the exponent used
                            // next.
                            if (hip.Checked == true)
                            {
                                gyv.Text = LicenseGuard.StringTable.imt(36190);
                                gyu.Text = LicenseGuard.StringTable.imt(36218);
                                gyt.Text = LicenseGuard.StringTable.imt(74004);
                                // The raw tenths are scaled by 0.1 here, matching the / 10d used
                                // for the readouts above.
                                hpq = ScaleValues(huq[45] * hqd * 0.1, huq[46] * hqd * 0.1, huq[47] * hqd * 0.1, hqd * 500f);
                            }
                            else
                            {
                                gyv.Text = LicenseGuard.StringTable.imt(29230);
                                gyu.Text = LicenseGuard.StringTable.imt(29204);
                                gyt.Text = LicenseGuard.StringTable.imt(29178);
                                hpq = ScaleValues(huq[3] * hqd * 0.1, huq[4] * hqd * 0.1, huq[5] * hqd * 0.1, hqd * 300f);
                            }
                            // voltageScale = 10^(3 × exponent) = 1000^exponent, so 1000 for an
                            // exponent of 1. The dial limits are divided by it, which puts the
                            // dial range in the same unit as the values assigned to the dials.
                            voltageScale = Math.Pow(10d, 3d * hpq[0]);
                            // The meter unit labels are set from the same exponent before the
                            // three readouts are drawn.
                            ShowMeterUnits(hpq[0], LicenseGuard.StringTable.imt(36096));
                            drawResult = DrawValue(5, 5, had.Size.Width - 10, had.Size.Height - 10, 5, Convert.ToString(hpq[1]) + LicenseGuard.StringTable.imt(46272), meterL1Graphics);
                            drawResult = DrawValue(5, 5, gyy.Size.Width - 10, gyy.Size.Height - 10, 5, Convert.ToString(hpq[2]) + LicenseGuard.StringTable.imt(46272), meterL2Graphics);
                            drawResult = DrawValue(5, 5, gyw.Size.Width - 10, gyw.Size.Height - 10, 5, Convert.ToString(hpq[3]) + LicenseGuard.StringTable.imt(46272), meterL3Graphics);
                            // The dial range is rebuilt only when rebuildVoltageDial is set. That
                            // flag is decided at the end of the previous cycle, so after hqd
                            // changes the new range appears one cycle later.
                            if (rebuildVoltageDial == true)
                            {
                                // The voltage, current and apparent dials use ScalashiftLR 60 and
                                // Coefficent −1 with a minimum of 0. The active and reactive dials
                                // use 0 and 2 with a range symmetric around 0.
                                hae.ScalashiftLR = 60f;
                                hae.Coefficent = -1f;
                                hae.MinValue = 0f;
                                if (hip.Checked)
                                {
                                    hip.Text = Norvavan.Tools.Language.getInstance().GetString(LicenseGuard.StringTable.imt(72646));
                                    // With hqd exactly 1, the dial tops out at 500 (or 300 when
                                    // hip is unchecked), divided by the unit scale. Any other hqd
                                    // gives 120 × hqd. Example: hqd = 100 with exponent 1 gives
                                    // 12000 / 1000 = 12.
                                    if (hqd == 1d) hae.MaxValue = (float)(500f * hqd / voltageScale); else hae.MaxValue = (float)(120f * hqd / voltageScale);
                                }
                                else
                                {
                                    hip.Text = Norvavan.Tools.Language.getInstance().GetString(LicenseGuard.StringTable.imt(70898));
                                    if (hqd == 1d) hae.MaxValue = (float)(300f * hqd / voltageScale); else hae.MaxValue = (float)(120f * hqd / voltageScale);
                                }
                                // Only hae is configured directly; ShareDialScale is then called
                                // with gyz and gyx and the three fractions.
                                ShareDialScale(hae, gyz, gyx, 0.25, 0.04, 0.02);
                            }
                            // This decides the next cycle. Equal ratios clear the flag; a changed
                            // hqd is stored and the flag is set. The active, reactive and apparent
                            // branches also write dialVoltageRatio, so whichever of these branches
                            // runs first after a change records it for all of them.
                            if (hqd == dialVoltageRatio) rebuildVoltageDial = false; else { dialVoltageRatio = hqd; rebuildVoltageDial = true; }
                            // Phase 1, 2 and 3 values go to hae, gyz and gyx respectively, cast to
                            // float.
                            hae.Value = (float)hpq[1];
                            gyz.Value = (float)hpq[2];
                            gyx.Value = (float)hpq[3];
                        }
                        // Current view.
                        if (gzm.Checked == true)
                        {
                            // Captions are reset to the three fixed phase texts. Values use the
                            // same thousandths × hqc rule and hqc × 6 limit as the current
                            // readouts above.
                            hpq = new double[4];
                            gyv.Text = LicenseGuard.StringTable.imt(29230);
                            gyu.Text = LicenseGuard.StringTable.imt(29204);
                            gyt.Text = LicenseGuard.StringTable.imt(29178);
                            hpq[1] = huq[6] * hqc * 0.001;
                            hpq[2] = huq[7] * hqc * 0.001;
                            hpq[3] = huq[8] * hqc * 0.001;
                            ScaleToUnit(hpq, hqc * 6);
                            // currentScale converts the dial maximum into the unit of hpq[1..3].
                            currentScale = Math.Pow(10d, 3d * hpq[0]);
                            ShowMeterUnits(hpq[0], LicenseGuard.StringTable.imt(36118));
                            drawResult = DrawValue(5, 5, had.Size.Width - 10, had.Size.Height - 10, 5, Convert.ToString(hpq[1]) + LicenseGuard.StringTable.imt(46272), meterL1Graphics);
                            drawResult = DrawValue(5, 5, gyy.Size.Width - 10, gyy.Size.Height - 10, 5, Convert.ToString(hpq[2]) + LicenseGuard.StringTable.imt(46272), meterL2Graphics);
                            drawResult = DrawValue(5, 5, gyw.Size.Width - 10, gyw.Size.Height - 10, 5, Convert.ToString(hpq[3]) + LicenseGuard.StringTable.imt(46272), meterL3Graphics);
                            if (rebuildCurrentDial == true)
                            {
                                hae.ScalashiftLR = 60f;
                                hae.Coefficent = -1f;
                                // The maximum is hqc × 6 in the current unit; hqc = 50 with
                                // exponent 0 gives 300.
                                hae.MaxValue = (float)(6 * hqc / currentScale);
                                hae.MinValue = 0f;
                                ShareDialScale(hae, gyz, gyx, 0.25, 0.04, 0.02);
                            }
                            // dialCurrentRatio is also written by the three power dials, so the
                            // first branch to see a new hqc records it for all.
                            if (hqc == dialCurrentRatio) rebuildCurrentDial = false; else { dialCurrentRatio = hqc; rebuildCurrentDial = true; }
                            hae.Value = (float)hpq[1];
                            gyz.Value = (float)hpq[2];
                            gyx.Value = (float)hpq[3];
                        }
                        // Active power view.
                        if (gzl.Checked == true)
                        {
                            gyv.Text = LicenseGuard.StringTable.imt(29230);
                            gyu.Text = LicenseGuard.StringTable.imt(29204);
                            gyt.Text = LicenseGuard.StringTable.imt(29178);
                            hpq = new double[4];
                            // The power views pass hqc × 2000 × hqd to ScaleToUnit, while the
                            // power readouts outside this section pass hqc × hqd × 1600. The two
                            // can therefore land on different exponents.
                            hpq[1] = huq[9] * hqc * hqd;
                            hpq[2] = huq[10] * hqc * hqd;
                            hpq[3] = huq[11] * hqc * hqd;
                            ScaleToUnit(hpq, hqc * 2000 * hqd);
                            // powerScaleA converts the dial limits into the unit of the active
                            // values.
                            powerScaleA = Math.Pow(10d, 3d * hpq[0]);
                            ShowMeterUnits(hpq[0], LicenseGuard.StringTable.imt(36140));
                            drawResult = DrawValue(5, 5, had.Size.Width - 10, had.Size.Height - 10, 5, Convert.ToString(hpq[1]) + LicenseGuard.StringTable.imt(46272), meterL1Graphics);
                            drawResult = DrawValue(5, 5, gyy.Size.Width - 10, gyy.Size.Height - 10, 5, Convert.ToString(hpq[2]) + LicenseGuard.StringTable.imt(46272), meterL2Graphics);
                            drawResult = DrawValue(5, 5, gyw.Size.Width - 10, gyw.Size.Height - 10, 5, Convert.ToString(hpq[3]) + LicenseGuard.StringTable.imt(46272), meterL3Graphics);
                            if (rebuildActiveDial == true)
                            {
                                hae.ScalashiftLR = 0f;
                                hae.Coefficent = 2f;
                                // The range is ±1600 × hqc × hqd when hqd is exactly 1, otherwise
                                // ±1000 × hqc × hqd, each divided by the unit scale. Example: hqc
                                // = 5, hqd = 1 and exponent 1 give ±8000 / 1000 = ±8.
                                if (hqd == 1d) { hae.MaxValue = (float)(1600 * hqc * hqd / powerScaleA); hae.MinValue = (float)(-1600 * hqc * hqd / powerScaleA); }
                                else { hae.MaxValue = (float)(1000 * hqc * hqd / powerScaleA); hae.MinValue = (float)(-1000 * hqc * hqd / powerScaleA); }
                                ShareDialScale(hae, gyz, gyx, 0.25, 0.04, 0.02);
                            }
                            // The power dials rebuild when either ratio differs from the stored
                            // pair, and both stored ratios are then updated together.
                            if (hqc == dialCurrentRatio && hqd == dialVoltageRatio) rebuildActiveDial = false; else { dialCurrentRatio = hqc; dialVoltageRatio = hqd; rebuildActiveDial = true; }
                            hae.Value = (float)hpq[1];
                            gyz.Value = (float)hpq[2];
                            gyx.Value = (float)hpq[3];
                        }
                        // Reactive power view, same steps as the active view with huq[12..14].
                        if (gzk.Checked == true)
                        {
                            gyv.Text = LicenseGuard.StringTable.imt(29230);
                            gyu.Text = LicenseGuard.StringTable.imt(29204);
                            gyt.Text = LicenseGuard.StringTable.imt(29178);
                            hpq = new double[4];
                            hpq[1] = huq[12] * hqc * hqd;
                            hpq[2] = huq[13] * hqc * hqd;
                            hpq[3] = huq[14] * hqc * hqd;
                            // The same 2000 limit as the active view, so both use the same
                            // exponent for equal magnitudes.
                            ScaleToUnit(hpq, hqc * 2000 * hqd);
                            powerScaleB = Math.Pow(10d, 3d * hpq[0]);
                            ShowMeterUnits(hpq[0], LicenseGuard.StringTable.imt(1712));
                            drawResult = DrawValue(5, 5, had.Size.Width - 10, had.Size.Height - 10, 5, Convert.ToString(hpq[1]) + LicenseGuard.StringTable.imt(46272), meterL1Graphics);
                            drawResult = DrawValue(5, 5, gyy.Size.Width - 10, gyy.Size.Height - 10, 5, Convert.ToString(hpq[2]) + LicenseGuard.StringTable.imt(46272), meterL2Graphics);
                            drawResult = DrawValue(5, 5, gyw.Size.Width - 10, gyw.Size.Height - 10, 5, Convert.ToString(hpq[3]) + LicenseGuard.StringTable.imt(46272), meterL3Graphics);
                            if (rebuildReactiveDial == true)
                            {
                                hae.ScalashiftLR = 0f;
                                hae.Coefficent = 2f;
                                // The symmetric range rule is the same as for the active dial,
                                // using powerScaleB.
                                if (hqd == 1d) { hae.MaxValue = (float)(1600 * hqc * hqd / powerScaleB); hae.MinValue = (float)(-1600 * hqc * hqd / powerScaleB); }
                                else { hae.MaxValue = (float)(1000 * hqc * hqd / powerScaleB); hae.MinValue = (float)(-1000 * hqc * hqd / powerScaleB); }
                                ShareDialScale(hae, gyz, gyx, 0.25, 0.04, 0.02);
                            }
                            // The same shared-ratio check as the active dial.
                            if (hqc == dialCurrentRatio && hqd == dialVoltageRatio) rebuildReactiveDial = false; else { dialCurrentRatio = hqc; dialVoltageRatio = hqd; rebuildReactiveDial = true; }
                            hae.Value = (float)hpq[1];
                            gyz.Value = (float)hpq[2];
                            gyx.Value = (float)hpq[3];
                        }
                        // Apparent power view with huq[15..17].
                        if (gzj.Checked == true)
                        {
                            gyv.Text = LicenseGuard.StringTable.imt(29230);
                            gyu.Text = LicenseGuard.StringTable.imt(29204);
                            gyt.Text = LicenseGuard.StringTable.imt(29178);
                            hpq = new double[4];
                            hpq[1] = huq[15] * hqc * hqd;
                            hpq[2] = huq[16] * hqc * hqd;
                            hpq[3] = huq[17] * hqc * hqd;
                            ScaleToUnit(hpq, hqc * 2000 * hqd);
                            powerScaleC = Math.Pow(10d, 3d * hpq[0]);
                            ShowMeterUnits(hpq[0], LicenseGuard.StringTable.imt(36030));
                            drawResult = DrawValue(5, 5, had.Size.Width - 10, had.Size.Height - 10, 5, Convert.ToString(hpq[1]) + LicenseGuard.StringTable.imt(46272), meterL1Graphics);
                            drawResult = DrawValue(5, 5, gyy.Size.Width - 10, gyy.Size.Height - 10, 5, Convert.ToString(hpq[2]) + LicenseGuard.StringTable.imt(46272), meterL2Graphics);
                            drawResult = DrawValue(5, 5, gyw.Size.Width - 10, gyw.Size.Height - 10, 5, Convert.ToString(hpq[3]) + LicenseGuard.StringTable.imt(46272), meterL3Graphics);
                            if (rebuildApparentDial == true)
                            {
                                hae.ScalashiftLR = 60f;
                                hae.Coefficent = -1f;
                                hae.MinValue = 0f;
                                // The range starts at 0, with the same choice of 1600 or 1000 on
                                // hqd as the other power dials.
                                if (hqd == 1d) { hae.MaxValue = (float)(1600 * hqc * hqd / powerScaleC); } else { hae.MaxValue = (float)(1000 * hqc * hqd / powerScaleC); }
                                ShareDialScale(hae, gyz, gyx, 0.25, 0.04, 0.02);
                            }
                            // This shares dialCurrentRatio and dialVoltageRatio with the other
                            // dial branches, like the checks above.
                            if (hqc == dialCurrentRatio && hqd == dialVoltageRatio) rebuildApparentDial = false; else { dialCurrentRatio = hqc; dialVoltageRatio = hqd; rebuildApparentDial = true; }
                            hae.Value = (float)hpq[1];
                            gyz.Value = (float)hpq[2];
                            gyx.Value = (float)hpq[3];
                        }
                    }
                    // Bar view: a fixed range of −1 to 1 per phase, with values from huq[22..24]
                    // in thousandths, so −870 becomes −0.87. Only the fields are set here; this
                    // method draws nothing for them.
                    if (haf.SelectedTab.Name == LicenseGuard.StringTable.imt(73478))
                    {
                        barL1Min = -1d;
                        barL1Max = 1d;
                        barL1Value = huq[22] * 0.001f;
                        barL2Min = -1d;
                        barL2Max = 1d;
                        barL2Value = huq[23] * 0.001f;
                        barL3Min = -1d;
                        barL3Max = 1d;
                        barL3Value = huq[24] * 0.001f;
                    }
                    // Energy tab.
                    if (haf.SelectedTab.Name == LicenseGuard.StringTable.imt(121114))
                    {
                        // hxp merges three consecutive register words into one long. hus is read
                        // at offsets stepping by 3 from 2 to 38, then from 61 to 97. Indexes
                        // 11–13, 41–60 and 70–72 are not read.
                        primary02 = hxp(hus[2], hus[3], hus[4]);
                        primary05 = hxp(hus[5], hus[6], hus[7]);
                        primary08 = hxp(hus[8], hus[9], hus[10]);
                        primary14 = hxp(hus[14], hus[15], hus[16]);
                        primary17 = hxp(hus[17], hus[18], hus[19]);
                        primary20 = hxp(hus[20], hus[21], hus[22]);
                        primary23 = hxp(hus[23], hus[24], hus[25]);
                        primary26 = hxp(hus[26], hus[27], hus[28]);
                        primary29 = hxp(hus[29], hus[30], hus[31]);
                        primary32 = hxp(hus[32], hus[33], hus[34]);
                        primary35 = hxp(hus[35], hus[36], hus[37]);
                        primary38 = hxp(hus[38], hus[39], hus[40]);
                        primary61 = hxp(hus[61], hus[62], hus[63]);
                        primary64 = hxp(hus[64], hus[65], hus[66]);
                        primary67 = hxp(hus[67], hus[68], hus[69]);
                        primary73 = hxp(hus[73], hus[74], hus[75]);
                        primary76 = hxp(hus[76], hus[77], hus[78]);
                        primary79 = hxp(hus[79], hus[80], hus[81]);
                        primary82 = hxp(hus[82], hus[83], hus[84]);
                        primary85 = hxp(hus[85], hus[86], hus[87]);
                        primary88 = hxp(hus[88], hus[89], hus[90]);
                        primary91 = hxp(hus[91], hus[92], hus[93]);
                        primary94 = hxp(hus[94], hus[95], hus[96]);
                        primary97 = hxp(hus[97], hus[98], hus[99]);
                        // hut is read at the first twelve of those offsets only.
                        secondary02 = hxp(hut[2], hut[3], hut[4]);
                        secondary05 = hxp(hut[5], hut[6], hut[7]);
                        secondary08 = hxp(hut[8], hut[9], hut[10]);
                        secondary14 = hxp(hut[14], hut[15], hut[16]);
                        secondary17 = hxp(hut[17], hut[18], hut[19]);
                        secondary20 = hxp(hut[20], hut[21], hut[22]);
                        secondary23 = hxp(hut[23], hut[24], hut[25]);
                        secondary26 = hxp(hut[26], hut[27], hut[28]);
                        secondary29 = hxp(hut[29], hut[30], hut[31]);
                        secondary32 = hxp(hut[32], hut[33], hut[34]);
                        secondary35 = hxp(hut[35], hut[36], hut[37]);
                        secondary38 = hxp(hut[38], hut[39], hut[40]);
                        // The energy factor is hqd × hqc divided by 1000 × 3600 = 3 600 000. The
                        // same factor is applied to every energy cell below.
                        energyFactor = hqd * hqc / (1000 * 3600);
                        // The 36 surfaces and the 36 values are matched by index. Read as four
                        // rows of nine, each row takes three hus registers from 2–40, three from
                        // 61–99 and three from hut.
                        System.Drawing.Graphics[] energyTargets =
                        {
                            hnd, hng, hnj, hnp, hns, hnv, hob, hoe, hoh,
                            hne, hnh, hnk, hnq, hnt, hnw, hoc, hof, hoi,
                            hnf, hni, hnl, hnr, hnu, hnx, hod, hog, hoj,
                            hnm, hnn, hno, hny, hnz, hoa, hok, hol, hom
                        };
                        // Row 1 uses offsets 23, 32, 14 (and 82, 91, 73); rows 2 and 3 add 3 each
                        // time; row 4 uses 5, 8, 2 (and 64, 67, 61). Keep this order in step with
                        // the surface array.
                        long[] energyValues = { primary23, primary32, primary14, primary82, primary91, primary73, secondary23, secondary32, secondary14,
                            primary26, primary35, primary17, primary85, primary94, primary76, secondary26, secondary35, secondary17,
                            primary29, primary38, primary20, primary88, primary97, primary79, secondary29, secondary38, secondary20,
                            primary05, primary08, primary02, primary64, primary67, primary61, secondary05, secondary08, secondary02 };
                        // Every energy cell is drawn with hcc's size less 2 and 3 pixels, not its
                        // own control's size, so all cells share one drawing size.
                        int cellWidth = hcc.Size.Width - 2;
                        int cellHeight = hcc.Size.Height - 3;
                        // The loop runs to energyTargets.Length and indexes energyValues with the
                        // same counter, so the two arrays must be the same length. Each product is
                        // formatted with a format string from the table before drawing.
                        for (int index = 0; index < energyTargets.Length; index++) { drawResult = DrawValue(3, 3, cellWidth, cellHeight, 9, (energyValues[index] * energyFactor).ToString(LicenseGuard.StringTable.imt(75528)), energyTargets[index]); }
                        // A second block of six values from huu and six from huv, each from three
                        // words at offsets 0, 3, …, 15.
                        extra00 = hxp(huu[0], huu[1], huu[2]);
                        extra03 = hxp(huu[3], huu[4], huu[5]);
                        extra06 = hxp(huu[6], huu[7], huu[8]);
                        extra09 = hxp(huu[9], huu[10], huu[11]);
                        extra12 = hxp(huu[12], huu[13], huu[14]);
                        extra15 = hxp(huu[15], huu[16], huu[17]);
                        channel00 = hxp(huv[0], huv[1], huv[2]);
                        channel03 = hxp(huv[3], huv[4], huv[5]);
                        channel06 = hxp(huv[6], huv[7], huv[8]);
                        channel09 = hxp(huv[9], huv[10], huv[11]);
                        channel12 = hxp(huv[12], huv[13], huv[14]);
                        channel15 = hxp(huv[15], huv[16], huv[17]);
                        // The twelve values pair by index with the twelve surfaces below, six from
                        // huu first, then six from huv.
                        long[] extraValues = { extra00, extra03, extra06, extra09, extra12, extra15, channel00, channel03, channel06, channel09, channel12, channel15 };
                        System.Drawing.Graphics[] extraTargets =
                        {
                            hov, how, hox, hoy, hoz,
                            hpa, hpb, hpc, hpd, hpe,
                            hpf, hpg
                        };
                        // Same drawing, factor and cell size as the first block.
                        for (int index = 0; index < extraTargets.Length; index++) { drawResult = DrawValue(3, 3, cellWidth, cellHeight, 9, (extraValues[index] * energyFactor).ToString(LicenseGuard.StringTable.imt(75528)), extraTargets[index]); }
                        // Two totals built as high × 65536 + low: huw[0] = 1 and huw[1] = 2 give
                        // 65538. They are shown as plain integers without energyFactor.
                        long firstTotal = huw[0] * 65536 + huw[1];
                        long secondTotal = huw[2] * 65536 + huw[3];
                        hig.Text = firstTotal.ToString();
                        hid.Text = secondTotal.ToString();
                        // The two checkboxes are loaded from hux only once energyRead is true and
                        // flagsWritePending is false, so they are not reset from hux while a flag
                        // write is pending.
                        if (flagsWritePending == false && energyRead == true)
                        {
                            // Setting Checked from code raises CheckedChanged in WinForms;
                            // loadingFlags is true only for the span of these two assignments. A
                            // register value of 1 checks a box and any other value clears it.
                            loadingFlags = true;
                            hih.Checked = (hux[0] == 1) ? true : false;
                            hie.Checked = (hux[1] == 1) ? true : false;
                            loadingFlags = false;
                            // The boxes are enabled only after they have been loaded from hux.
                            hih.Enabled = true;
                            hie.Enabled = true;
                        }

                    }
                    // Device information tab.
                    if (haf.SelectedTab.Name == LicenseGuard.StringTable.imt(161434))
                    {
                        // These fields are filled only when deviceInfo is present; otherwise they
                        // keep their previous text.
                        if (deviceInfo != null)
                        {
                            // Word1 is shown multiplied by 5, so 20 becomes 100.
                            gyd.Text = (deviceInfo.Word1 * 5).ToString();
                            // Word0 is tenths: 2300 becomes 230, formatted with a format string
                            // from the table.
                            hbr.Text = (deviceInfo.Word0 * 0.1f).ToString(LicenseGuard.StringTable.imt(13802));
                            hfl.Text = deviceInfo.Word7.ToString();
                            // Word6 picks one of two fixed texts: 0 gives the first, any other
                            // value the second.
                            if (deviceInfo.Word6 == 0) { hfk.Text = LicenseGuard.StringTable.imt(168074); } else { hfk.Text = LicenseGuard.StringTable.imt(168092); }
                            hfm.Text = deviceInfo.Timestamp.ToString(LicenseGuard.StringTable.imt(168110));
                            // Word3 is used directly as an index into baudRates, and Word4 below
                            // into hjn, so both must be within those arrays' bounds.
                            hfp.Text = baudRates[deviceInfo.Word3].ToString();
                            hfo.Text = deviceInfo.Word5.ToString();
                            hfn.Text = hjn[deviceInfo.Word4];
                            gyf.Text = deviceInfo.Word2.ToString();
                        }
                        // These fields are filled only when deviceClock is present.
                        if (deviceClock != null)
                        {
                            // Bit 0 of secondValue chooses between two localized texts for hfy.
                            if ((deviceClock.secondValue & 1) != 0) hfy.Text = Norvavan.Tools.Language.getInstance().GetString(LicenseGuard.StringTable.imt(168144)); else hfy.Text = Norvavan.Tools.Language.getInstance().GetString(LicenseGuard.StringTable.imt(168172));
                            // Any bit in 8–15 sets hfv to a text, otherwise hfv is emptied. When
                            // bit 1 is clear a further text is appended, so hfv can hold one, both
                            // or neither text.
                            if ((deviceClock.secondValue & 0xFF00) != 0) hfv.Text = Norvavan.Tools.Language.getInstance().GetString(LicenseGuard.StringTable.imt(168200)); else hfv.Text = "";
                            if ((deviceClock.secondValue & 2) == 0)
                                hfv.Text += Norvavan.Tools.Language.getInstance().GetString(LicenseGuard.StringTable.imt(168222));
                            // The counters are divided by 1024 and inserted into localized
                            // templates by replacing a token. With firstCounter = 3072 and
                            // secondCounter = 1024, hfu shows the difference 2, hfw shows 1 and
                            // hfx shows 3, each formatted and followed by a suffix.
                            hfu.Text = Norvavan.Tools.Language.getInstance().GetString(LicenseGuard.StringTable.imt(166962)).Replace(LicenseGuard.StringTable.imt(166998), ((deviceClock.firstCounter - deviceClock.secondCounter) / 1024f).ToString(LicenseGuard.StringTable.imt(13802)) + LicenseGuard.StringTable.imt(168258));
                            hfw.Text = Norvavan.Tools.Language.getInstance().GetString(LicenseGuard.StringTable.imt(167008)).Replace(LicenseGuard.StringTable.imt(166998), (deviceClock.secondCounter / 1024f).ToString(LicenseGuard.StringTable.imt(13802)) + LicenseGuard.StringTable.imt(168258));
                            hfx.Text = Norvavan.Tools.Language.getInstance().GetString(LicenseGuard.StringTable.imt(167044)).Replace(LicenseGuard.StringTable.imt(166998), (deviceClock.firstCounter / 1024f).ToString(LicenseGuard.StringTable.imt(13802)) + LicenseGuard.StringTable.imt(168258));
                        }
                    }
                    // Monitoring grid, whose columns are described below.
                    if (haf.SelectedTab.Name == LicenseGuard.StringTable.imt(164814)) // 监控界面
                    {
                        // n is the first data column. Columns n to n+7 hold time and value pairs
                        // from hjd, hje, hjf and hjg in that order; column 0 holds the channel
                        // name and column 1 the item name.
                        int n = 2;
                        bool f = true;
                        for (int j = 0; j < 4; j++)
                        {
                            // All four entries (index 0–3) of each of the four arrays must be
                            // present; a single null skips the whole grid update for this cycle.
                            if (hjd[j] == null || hje[j] == null || hjf[j] == null || hjg[j] == null)
                            {
                                f = false;
                                break;
                            }
                        }
                        if (f)
                        {
                            int k = 0;
                            int channel = 0;
                            // First part: entries 0–2 of each array, in blocks of four rows per
                            // channel while k < hjh. Rows k, k+1 and k+2 take j = 0, 1 and 2, and
                            // row k+3 is not touched. With hjh = 8 this fills rows 0–2 for channel
                            // 0 and rows 4–6 for channel 1.
                            while (k < hjh)
                            {
                                for (int j = 0; j < 3; j++)
                                {
                                    // A time and value pair is written only when the matching
                                    // BoolenValues flag is set; otherwise the cells keep their
                                    // previous content.
                                    if (hjd[j].BoolenValues[channel])
                                    {
                                        // Times are written only when hjb is 0; values are always
                                        // written, through StatisticValue with true in this part.
                                        if (hjb == 0) hfc.Rows[k + j].Cells[n].Value = hjd[j].DateTimeValues[channel];  // 采集时间
                                        hfc.Rows[k + j].Cells[n + 1].Value = StatisticValue(hjd[j].FloatValues[channel], channel, true);  // 采集值
                                    }
                                    if (hje[j].BoolenValues[channel])
                                    {
                                        if (hjb == 0) hfc.Rows[k + j].Cells[n + 2].Value = hje[j].DateTimeValues[channel];
                                        hfc.Rows[k + j].Cells[n + 3].Value = StatisticValue(hje[j].FloatValues[channel], channel, true);
                                    }
                                    if (hjf[j].BoolenValues[channel])
                                    {
                                        if (hjb == 0) hfc.Rows[k + j].Cells[n + 4].Value = hjf[j].DateTimeValues[channel];
                                        hfc.Rows[k + j].Cells[n + 5].Value = StatisticValue(hjf[j].FloatValues[channel], channel, true);
                                    }
                                    if (hjg[j].BoolenValues[channel])
                                    {
                                        if (hjb == 0) hfc.Rows[k + j].Cells[n + 6].Value = hjg[j].DateTimeValues[channel];
                                        hfc.Rows[k + j].Cells[n + 7].Value = StatisticValue(hjg[j].FloatValues[channel], channel, true);
                                    }
                                    // Item names are indexed j + 3 × channel, so channel 1 uses
                                    // names 3, 4 and 5.
                                    hfc.Rows[k + j].Cells[1].Value = i.ItemNames.ChannelItemNames[j + 3 * channel];
                                }
                                // The channel name goes on the middle row of its block.
                                hfc.Rows[k + 1].Cells[0].Value = i.ItemNames.ChannelNames[channel];  // 通道
                                k = k + 4;
                                channel++;
                            }
                            // Second part: entry 3 of each array, one row per channel, from row
                            // hjh to hjh + hji inclusive. With hjh = 8 and hji = 5, rows 8, 9, 10
                            // and 12 get channels 0–3, and rows 11 and 13 are skipped.
                            int h = hjh;
                            channel = 0;
                            for (; h <= hjh + hji; h++)
                            {
                                // The first two rows are always used; after that only even row
                                // numbers are. The channel advances only on rows that are used.
                                if (h <= hjh + 1 || (h % 2) != 1)
                                {
                                    if (hjd[3].BoolenValues[channel])
                                    {
                                        if (hjb == 0) hfc.Rows[h].Cells[n].Value = hjd[3].DateTimeValues[channel];
                                        // StatisticValue is called with false in this part and
                                        // with true in the first.
                                        hfc.Rows[h].Cells[n + 1].Value = StatisticValue(hjd[3].FloatValues[channel], channel, false);
                                    }
                                    if (hje[3].BoolenValues[channel])
                                    {
                                        if (hjb == 0) hfc.Rows[h].Cells[n + 2].Value = hje[3].DateTimeValues[channel];
                                        hfc.Rows[h].Cells[n + 3].Value = StatisticValue(hje[3].FloatValues[channel], channel, false);
                                    }
                                    if (hjf[3].BoolenValues[channel])
                                    {
                                        if (hjb == 0) hfc.Rows[h].Cells[n + 4].Value = hjf[3].DateTimeValues[channel];
                                        hfc.Rows[h].Cells[n + 5].Value = StatisticValue(hjf[3].FloatValues[channel], channel, false);
                                    }
                                    if (hjg[3].BoolenValues[channel])
                                    {
                                        if (hjb == 0) hfc.Rows[h].Cells[n + 6].Value = hjg[3].DateTimeValues[channel];
                                        hfc.Rows[h].Cells[n + 7].Value = StatisticValue(hjg[3].FloatValues[channel], channel, false);
                                    }
                                    // These names come from SingleItemChannelNames, indexed by
                                    // channel rather than by item.
                                    hfc.Rows[h].Cells[1].Value = i.ItemNames.SingleItemChannelNames[channel];
                                    channel++;
                                }
                            }
                        }
                    }
                    // Relay tab; nothing here updates unless both relay1Alarms and relay2Alarms
                    // are present.
                    if (haf.SelectedTab.Name == LicenseGuard.StringTable.imt(165368)) // 继电器控制
                    {

                        if (relay1Alarms != null)
                        {
                            if (relay2Alarms != null)
                            {

                                // State 2 closes the wait form if one is open and shows a success
                                // or error message according to relayWriteOk. The state then
                                // returns to 0, so the message appears once.
                                if (relayWriteState == 2)
                                {
                                    // The reference is cleared after Close, so a later state 2
                                    // does not close the same form again.
                                    if (relayWaitForm != null) { relayWaitForm.Close(); relayWaitForm = null; }
                                    // MessageBox.Show is modal and runs inside Invoke, so the loop
                                    // thread also waits until the message is dismissed.
                                    if (relayWriteOk == true) MessageBox.Show(Norvavan.Tools.Language.getInstance().GetString(LicenseGuard.StringTable.imt(129486)), Norvavan.Tools.Language.getInstance().GetString(LicenseGuard.StringTable.imt(12046)), MessageBoxButtons.OK);
                                    else MessageBox.Show(Norvavan.Tools.Language.getInstance().GetString(LicenseGuard.StringTable.imt(21750)), Norvavan.Tools.Language.getInstance().GetString(LicenseGuard.StringTable.imt(11976)), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    relayWriteState = 0;

                                }
                                // The two image slots are filled for each row below before being
                                // written to the grid.
                                Image image = null;
                                Image image1 = null;

                                bool en1 = false;
                                bool ev1 = false;

                                // The alarm grid is rebuilt only when either relay's status
                                // differs from the copy last shown, which avoids replacing every
                                // image on every cycle.
                                if (relay1Alarms.SameAs(shownRelay1Alarms) == false || relay2Alarms.SameAs(shownRelay2Alarms) == false)
                                {
                                    // Column 1 gets relay 1's image and column 2 relay 2's, each
                                    // from AlarmImage of an enable bit and an event bit. hgl needs
                                    // at least alarmNames.Length rows.
                                    for (int row = 0; row < alarmNames.Length; row++)
                                    {
                                        DataGridViewRow dr = hgl.Rows[row];
                                        // Rows 0–8 test bit row of word 1 of the enable and event
                                        // arrays.
                                        if (row <= 8)
                                        {
                                            en1 = (relay1Alarms.AlarmRelayEnableBits[1] & (int)Math.Pow(2, row)) != 0;
                                            ev1 = (relay1Alarms.AlarmEventBits[1] & (int)Math.Pow(2, row)) != 0;
                                            image = AlarmImage(en1, ev1);
                                            en1 = (relay2Alarms.AlarmRelayEnableBits[1] & (int)Math.Pow(2, row)) != 0;
                                            ev1 = (relay2Alarms.AlarmEventBits[1] & (int)Math.Pow(2, row)) != 0;
                                            image1 = AlarmImage(en1, ev1);
                                        }
                                        else
                                        {
                                            // Rows from 9 on test bit row − 9 of word 0; row 10,
                                            // for example, tests mask 2.
                                            en1 = (relay1Alarms.AlarmRelayEnableBits[0] & (int)Math.Pow(2, row - 9)) != 0;
                                            ev1 = (relay1Alarms.AlarmEventBits[0] & (int)Math.Pow(2, row - 9)) != 0;
                                            image = AlarmImage(en1, ev1);
                                            en1 = (relay2Alarms.AlarmRelayEnableBits[0] & (int)Math.Pow(2, row - 9)) != 0;
                                            ev1 = (relay2Alarms.AlarmEventBits[0] & (int)Math.Pow(2, row - 9)) != 0;
                                            image1 = AlarmImage(en1, ev1);

                                        }
                                        // Both cells are written on every row, overwriting the
                                        // previous images.
                                        dr.Cells[1].Value = image;
                                        dr.Cells[2].Value = image1;


                                    }
                                    // The shown copies are created on first use and then refreshed
                                    // with CopyFrom, so the next cycle compares against what the
                                    // grid now shows.
                                    if (shownRelay1Alarms == null) { shownRelay1Alarms = new w.StatusRecord(); }
                                    if (shownRelay2Alarms == null) { shownRelay2Alarms = new w.StatusRecord(); }
                                    shownRelay1Alarms.CopyFrom(relay1Alarms);
                                    shownRelay2Alarms.CopyFrom(relay2Alarms);

                                }
                                // Position images are set only when relays reports that its state
                                // has not been shown yet.
                                if (relays.IsShown() == false)
                                {


                                    // Image choice per relay: AccessStatus 0 with Position 0 gives
                                    // relayPosition1, and with a non-zero Position relayPosition2.
                                    // Any other AccessStatus with Position 0 gives relayPosition3,
                                    // otherwise relayPosition4. Relay 1 goes to cell 1 of row 0.
                                    if (relays.Relay1.AccessStatus == 0)
                                    {
                                        if (relays.Relay1.Position == 0)
                                        {
                                            hgr.Rows[0].Cells[1].Value = global::Seldazo_PC.Properties.Resources.relayPosition1;
                                        }
                                        else
                                        {
                                            hgr.Rows[0].Cells[1].Value = global::Seldazo_PC.Properties.Resources.relayPosition2;
                                        }
                                    }
                                    else
                                    {
                                        if (relays.Relay1.Position == 0)
                                        {
                                            hgr.Rows[0].Cells[1].Value = global::Seldazo_PC.Properties.Resources.relayPosition3;
                                        }
                                        else
                                        {
                                            hgr.Rows[0].Cells[1].Value = global::Seldazo_PC.Properties.Resources.relayPosition4;
                                        }
                                    }
                                    // Relay 2 uses the same four-way choice and goes to cell 2 of
                                    // row 0.
                                    if (relays.Relay2.AccessStatus == 0)
                                    {
                                        if (relays.Relay2.Position == 0)
                                        {
                                            hgr.Rows[0].Cells[2].Value = global::Seldazo_PC.Properties.Resources.relayPosition1;
                                        }
                                        else
                                        {
                                            hgr.Rows[0].Cells[2].Value = global::Seldazo_PC.Properties.Resources.relayPosition2;
                                        }
                                    }
                                    else
                                    {
                                        if (relays.Relay2.Position == 0)
                                        {
                                            hgr.Rows[0].Cells[2].Value = global::Seldazo_PC.Properties.Resources.relayPosition3;
                                        }
                                        else
                                        {
                                            hgr.Rows[0].Cells[2].Value = global::Seldazo_PC.Properties.Resources.relayPosition4;
                                        }
                                    }
                                    // MarkShown is called only after both cells are set, so the
                                    // same relay state is not redrawn on later cycles.
                                    relays.MarkShown();
                                }
                            }
                        }
                    }

                    });
                }
            }
        }
        #endregion
    }
}
