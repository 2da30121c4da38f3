/*
 * Runs an endless refresh loop that reads the fuw word array and pushes its contents into the
 * form's labels, images, dials and gauges. Each pass first syncs the ratio fqb with
 * ApplyCurrentRatio and refreshes it from fuw[0]. It then decodes status bits, scales the
 * three-phase readings, updates whichever meter view is checked and checks three limit bands. It
 * turns three-word counters into percentages and energy totals, and finally lays out the stage
 * rows whose count is fuw[104]. Many results are also copied into string and numeric fields that
 * keep the last shown values after the pass.
 */
using System;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using Seldazo_PC.Properties;
using Norvavan.BtCommunicator;
using Norvavan.Tools;

namespace Dashboard {
	public partial class DashboardForm : Form {
		/// <summary>
		/// Never returns: the loop has no exit and no wait, so the calling thread is held for good,
		/// and the lowered priority applies to that same thread. Every pass rereads fuw from the
		/// start, so the screen follows whatever the array holds at that moment rather than any
		/// earlier copy.
		/// </summary>
		public void RefreshDisplay()
 	{
			Thread.CurrentThread.Priority = ThreadPriority.Lowest;
			while (true) 
			{
				int durum;
				durum = fuw[1];
				// At this point fqb still holds the ratio read on the previous pass, because it is
				// refreshed from fuw[0] further down. A new ratio is therefore applied at the top
				// of the following pass. appliedCurrentRatio keeps ApplyCurrentRatio from running
				// again while the ratio stays the same.
				if (appliedCurrentRatio != fqb) {
					ApplyCurrentRatio();
					appliedCurrentRatio = fqb;
				}
				// Only bit 4 and the bits above it in fuw[1] choose the case. For example, 0x25
				// shifts to 2 and picks the second branch, while 0x50 shifts to 5 and falls to the
				// red default. So a match needs exactly one of bits 4, 5 and 6 set, with every
				// higher bit clear.
				durum >>= 4;
				switch (durum) {
				case 0x01:
				// Status texts go through Language.getInstance().GetString after the table lookup.
				// Unit suffixes and the other short texts in this loop use the table entry
				// directly.
				evp.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(148876));
				evp.BackColor = Color.LightGreen;
				break;

				case 0x02:
				evp.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(148910));
				evp.BackColor = Color.Green;
				break;

				case 0x04:
				evp.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(148944));
				evp.BackColor = Color.Yellow;
				break;

				default:
				evp.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(148978));
				evp.BackColor = Color.Red;
				break;
				}

				// statusFlag mirrors bit 6 of fuw[1] and only chooses between the two fmh texts
				// below. The same bit also feeds the shifted switch above as value 4.
				if ((fuw[1] & 0x40) == 0) {
					statusFlag = false;
				} else {
					statusFlag = true;
				}

				if (statusFlag) {
					fmh.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(71032));
				} else {
					fmh.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(71066));
				}

				// fqb is refreshed here, after the ratio check at the top. Every scaled value
				// below in this pass already uses the new ratio, even though ApplyCurrentRatio
				// only sees it on the next pass.
				fqb = fuw[0];
				// Bits 3, 4 and 5 of fuw[49] and bit 15 of fuw[51] each switch one indicator
				// between the green tick and the cross image. A cleared bit always gives the
				// cross.
				if ((fuw[49] & 0x08) != 0) {
					faw.Image = Resources.greentick;
				} else {
					faw.Image = Resources.xtick;
				}
				if ((fuw[49] & 0x010) != 0) {
					faz.Image = Resources.greentick;
				} else {
					faz.Image = Resources.xtick;
				}
				if ((fuw[49] & 0x020) != 0) {
					fbd.Image = Resources.greentick;
				} else {
					fbd.Image = Resources.xtick;
				}
				if ((fuw[51] & 0x8000) != 0) {
					fbb.Image = Resources.greentick;
				} else {
					fbb.Image = Resources.xtick;
				}
				// fqi and AlartSonucu capture fuw[50] and fuw[51] once per pass. fqi later drives
				// StageOutputColor for the twelve output panels, and AlartSonucu is passed to
				// IsStageOk for each stage.
				fqi = fuw[50];
				int AlartSonucu = fuw[51];
				// evq gets the local time of each pass, so its text changes every time the loop
				// goes round.
				evq.Text = Convert.ToString(DateTime.Now);
				fro = fuw[168];
				// Bit 15 of fuw[50] turns fho red; with the bit clear it is DodgerBlue.
				if ((fuw[50] & 0x8000) != 0) {
					fho.BackColor = Color.Red;
				} else {
					fho.BackColor = Color.DodgerBlue;
				}
				// Each fzn call takes an inset rectangle built from its host control's size, a
				// number, a text and a target. Its return value lands in fwv, which every such
				// call in the loop overwrites, so only the last call's result stays.
				fwv = fzn(3, 3, fbn.Size.Width - 2, fbn.Size.Height - 3, 5, Convert.ToString(fuw[48]) + LicenseGuard.StringTable.imt(46272), foi);
				fwv = fzn(3, 3, fbp.Size.Width - 2, fbp.Size.Height - 3, 5, Convert.ToString(fuw[47] / 10.0) + LicenseGuard.StringTable.imt(46272), foj);

				// Voltages arrive in tenths: a word of 2304 gives 230.4.
				voltageL1 = fuw[2] / 10.0;
				voltageL2 = fuw[3] / 10.0;
				voltageL3 = fuw[4] / 10.0;
				// The ScaleValues result is read as a selector in element 0 and three values in
				// elements 1 to 3. The selector picks the unit text for fmn, and any value other
				// than 1 or 2 takes the third text.
				fpv = ScaleValues(fuw[2] * 0.1, fuw[3] * 0.1, fuw[4] * 0.1);
				uint statusF = Convert.ToUInt32(fpv[0]);
				switch (statusF) {
				case 0x01:
				fmn.Text = LicenseGuard.StringTable.imt(35764);
				break;
				case 0x02:
				fmn.Text = LicenseGuard.StringTable.imt(35784);
				break;
				default: 
				fmn.Text = LicenseGuard.StringTable.imt(13194);
				break;

				}

				fwv = fzn(5, 5, ffj.Size.Width - 10, ffj.Size.Height - 10, 5, Convert.ToString(fpv[1]) + LicenseGuard.StringTable.imt(35804), fmz);
				fwv = fzn(5, 5, ffg.Size.Width - 10, ffg.Size.Height - 10, 5, Convert.ToString(fpv[2]) + LicenseGuard.StringTable.imt(35804), fna);
				fwv = fzn(5, 5, ffe.Size.Width - 10, ffe.Size.Height - 10, 5, Convert.ToString(fpv[3]) + LicenseGuard.StringTable.imt(35804), fnb);

				// Currents combine the raw word with the ratio. For example, fuw[5] = 1250 with
				// fqb = 40 gives 1250 * 40 / 1000 = 50.0.
				currentL1 = fuw[5] * fqb / 1000.0;
				currentL2 = fuw[6] * fqb / 1000.0;
				currentL3 = fuw[7] * fqb / 1000.0;
				fpv = new double[4];
				fpv = ScaleValues(fuw[5] * fqb * 0.001, fuw[6] * fqb * 0.001, fuw[7] * fqb * 0.001);
				uint statusR = Convert.ToUInt32(fpv[0]);
				switch (statusR) {
				case 0x01:
				fmm.Text = LicenseGuard.StringTable.imt(35842);
				break;
				case 0x02:
				fmm.Text = LicenseGuard.StringTable.imt(35864);
				break;
				default: 
				fmm.Text = LicenseGuard.StringTable.imt(35886);
				break;
				}
				fwv = fzn(5, 5, ffa.Size.Width - 10, ffa.Size.Height - 10, 5, Convert.ToString(fpv[1]) + LicenseGuard.StringTable.imt(35804), fnc);
				fwv = fzn(5, 5, few.Size.Width - 10, few.Size.Height - 10, 5, Convert.ToString(fpv[2]) + LicenseGuard.StringTable.imt(35804), fnd);
				fwv = fzn(5, 5, fff.Size.Width - 10, fff.Size.Height - 10, 5, Convert.ToString(fpv[3]) + LicenseGuard.StringTable.imt(35804), fne);

				// Active power is the raw word times fqb with no divisor, unlike current: fuw[8] =
				// 250 with fqb = 40 gives 10000. Reactive power uses words 11 to 13 and apparent
				// power uses words 14 to 16, both with the same rule.
				activePowerL1 = fuw[8] * fqb;
				activePowerL2 = fuw[9] * fqb;
				activePowerL3 = fuw[10] * fqb;
				fpv = new double[4];
				// The three products are copied into a double array before scaling, so ScaleValues
				// receives the already multiplied figures.
				double[] pvar = { fuw[8], fuw[9], fuw[10] };
				pvar[0] *= fqb;
				pvar[1] *= fqb;
				pvar[2] *= fqb;
				fpv = ScaleValues(pvar[0], pvar[1], pvar[2]);
				uint statusRR = Convert.ToUInt32(fpv[0]);
				switch (statusRR) {
				case 0x01:
				fml.Text = LicenseGuard.StringTable.imt(35900);
				break;
				case 0x02:
				fml.Text = LicenseGuard.StringTable.imt(35920);
				break;
				default: 
				fml.Text = LicenseGuard.StringTable.imt(35940);
				break;
				}
				fwv = fzn(5, 5, fex.Size.Width - 10, fex.Size.Height - 10, 5, Convert.ToString(fpv[1]) + LicenseGuard.StringTable.imt(35804), fni);
				fwv = fzn(5, 5, ffb.Size.Width - 10, ffb.Size.Height - 10, 5, Convert.ToString(fpv[2]) + LicenseGuard.StringTable.imt(35804), fnj);
				fwv = fzn(5, 5, fez.Size.Width - 10, fez.Size.Height - 10, 5, Convert.ToString(fpv[3]) + LicenseGuard.StringTable.imt(35804), fnk);

				reactivePowerL1 = fuw[11] * fqb;
				reactivePowerL2 = fuw[12] * fqb;
				reactivePowerL3 = fuw[13] * fqb;
				fpv = new double[4];
				double[] pvarx = { fuw[11], fuw[12], fuw[13] };
				pvarx[0] *= fqb;
				pvarx[1] *= fqb;
				pvarx[2] *= fqb;
				fpv = ScaleValues(pvarx[0], pvarx[1], pvarx[2]);
				uint statusRF = Convert.ToUInt32(fpv[0]);
				// The reactive selector also sets the fcs, fcr and fcq labels. In the default case
				// these take the same text as fmk.
				switch (statusRF) {
				case 0x01:
                            fmk.Text = LicenseGuard.StringTable.imt(35952);
                            fcs.Text = LicenseGuard.StringTable.imt(36146);
                            fcr.Text = LicenseGuard.StringTable.imt(36146);
                            fcq.Text = LicenseGuard.StringTable.imt(36146);
				break;
				case 0x02:
                            fmk.Text = LicenseGuard.StringTable.imt(35970);
                            fcs.Text = LicenseGuard.StringTable.imt(36158);
                            fcr.Text = LicenseGuard.StringTable.imt(36158);
                            fcq.Text = LicenseGuard.StringTable.imt(36158);
				break;
				default: 
                            fmk.Text = LicenseGuard.StringTable.imt(35988);
                            fcs.Text = LicenseGuard.StringTable.imt(35988);
                            fcr.Text = LicenseGuard.StringTable.imt(35988);
                            fcq.Text = LicenseGuard.StringTable.imt(35988);
				break;
				}
				fwv = fzn(5, 5, fev.Size.Width - 10, fev.Size.Height - 10, 5, Convert.ToString(fpv[1]) + LicenseGuard.StringTable.imt(35804), fnl);
				fwv = fzn(5, 5, fey.Size.Width - 10, fey.Size.Height - 10, 5, Convert.ToString(fpv[2]) + LicenseGuard.StringTable.imt(35804), fnm);
				fwv = fzn(5, 5, ffc.Size.Width - 10, ffc.Size.Height - 10, 5, Convert.ToString(fpv[3]) + LicenseGuard.StringTable.imt(35804), fnn);

				// The scaled reactive values still in fpv are drawn a second time, into fnz, foa
				// and fob. This time they use the suffix from entry 46272 instead of 35804.
				fwv = fzn(3, 3, fcy.Size.Width - 2, fcy.Size.Height - 2, 5, Convert.ToString(fpv[1]) + LicenseGuard.StringTable.imt(46272), fnz);
				fwv = fzn(3, 3, fcx.Size.Width - 2, fcx.Size.Height - 2, 5, Convert.ToString(fpv[2]) + LicenseGuard.StringTable.imt(46272), foa);
				fwv = fzn(3, 3, fdb.Size.Width - 2, fdb.Size.Height - 2, 5, Convert.ToString(fpv[3]) + LicenseGuard.StringTable.imt(46272), fob);

				apparentPowerL1 = fuw[14] * fqb;
				apparentPowerL2 = fuw[15] * fqb;
				apparentPowerL3 = fuw[16] * fqb;
				fpv = new double[4];
				double[] pvary = { fuw[14], fuw[15], fuw[16] };
				pvary[0] *= fqb;
				pvary[1] *= fqb;
				pvary[2] *= fqb;
				fpv = ScaleValues(pvary[0], pvary[1], pvary[2]);
				// statusF is reused here for the apparent-power selector. Its earlier voltage
				// value is no longer needed at this point.
				statusF = Convert.ToUInt32(fpv[0]);
				switch (statusF) {
				case 0x01:
				fmj.Text = LicenseGuard.StringTable.imt(35998);
				break;
				case 0x02:
				fmj.Text = LicenseGuard.StringTable.imt(36014);
				break;
				default: 
				fmj.Text = LicenseGuard.StringTable.imt(36030);
				break;
				}
				fwv = fzn(5, 5, ffd.Size.Width - 10, ffd.Size.Height - 10, 5, Convert.ToString(fpv[1]) + LicenseGuard.StringTable.imt(35804), fno);
				fwv = fzn(5, 5, ffi.Size.Width - 10, ffi.Size.Height - 10, 5, Convert.ToString(fpv[2]) + LicenseGuard.StringTable.imt(35804), fnp);
				fwv = fzn(5, 5, ffh.Size.Width - 10, ffh.Size.Height - 10, 5, Convert.ToString(fpv[3]) + LicenseGuard.StringTable.imt(35804), fnq);

				// fuw[21] to fuw[23] are drawn with a prefix and a suffix. The same three words
				// also set the gauge needles and the fdc, fdd and fde values further down.
				fwv = fzn(3, 3, fcz.Size.Width - 2, fcz.Size.Height - 2, 5, LicenseGuard.StringTable.imt(71024) + Convert.ToString(fuw[21]) + LicenseGuard.StringTable.imt(46272), foc);
				fwv = fzn(3, 3, fcw.Size.Width - 2, fcw.Size.Height - 2, 5, LicenseGuard.StringTable.imt(71024) + Convert.ToString(fuw[22]) + LicenseGuard.StringTable.imt(46272), fod);
				fwv = fzn(3, 3, fda.Size.Width - 2, fda.Size.Height - 2, 5, LicenseGuard.StringTable.imt(71024) + Convert.ToString(fuw[23]) + LicenseGuard.StringTable.imt(46272), foe);

				// fuw[17] to fuw[19] are in hundredths, so 95 becomes 0.95. The strings ftu, ftv
				// and ftw keep this pass's text.
				ftu = Convert.ToString(fuw[17] / 100.0);
				ftv = Convert.ToString(fuw[18] / 100.0);
				ftw = Convert.ToString(fuw[19] / 100.0);

				fwv = fzn(5, 5, fdj.Size.Width - 10, fdj.Size.Height - 10, 5, Convert.ToString(fuw[17] / 100.0) + LicenseGuard.StringTable.imt(46272), fof);
				fwv = fzn(5, 5, fdi.Size.Width - 10, fdi.Size.Height - 10, 5, Convert.ToString(fuw[18] / 100.0) + LicenseGuard.StringTable.imt(46272), fog);
				fwv = fzn(5, 5, fdh.Size.Width - 10, fdh.Size.Height - 10, 5, Convert.ToString(fuw[19] / 100.0) + LicenseGuard.StringTable.imt(46272), foh);

				// Scale and needle get the same first nine arguments, so the needle sits on the
				// arc drawn for it. The arc ends depend on the limit words fuw[38] and fuw[39],
				// each shifted by the angle of 75 - fuw[153]. The needle adds the angle of
				// fuw[21]. fdp repeats this with fuw[40], fuw[41] and fuw[22], and fdn with
				// fuw[42], fuw[43] and fuw[23].
				DrawGaugeScale(fdo.Width / 2, fdo.Height / 2, fdo.Height / 3, fdo.Height / 10, 0, 90 - GaugeValueAngle(fuw[38]) + GaugeValueAngle(75 - fuw[153]), GaugeValueAngle(fuw[39]) + GaugeValueAngle(75 - fuw[153]) - 450, 180, 2, fpj);
				DrawGaugeNeedle(fdo.Width / 2, fdo.Height / 2, fdo.Height / 3, fdo.Height / 10, 0, 90 - GaugeValueAngle(fuw[38]) + GaugeValueAngle(75 - fuw[153]), GaugeValueAngle(fuw[39]) + GaugeValueAngle(75 - fuw[153]) - 450, 180, 3, GaugeValueAngle(fuw[21]), fpj);
				DrawGaugeScale(fdp.Width / 2, fdp.Height / 2, fdp.Height / 3, fdp.Height / 10, 0, 90 - GaugeValueAngle(fuw[40]) + GaugeValueAngle(75 - fuw[153]), GaugeValueAngle(fuw[41]) + GaugeValueAngle(75 - fuw[153]) - 450, 180, 2, fpk);
				DrawGaugeNeedle(fdp.Width / 2, fdp.Height / 2, fdp.Height / 3, fdp.Height / 10, 0, 90 - GaugeValueAngle(fuw[40]) + GaugeValueAngle(75 - fuw[153]), GaugeValueAngle(fuw[41]) + GaugeValueAngle(75 - fuw[153]) - 450, 180, 3, GaugeValueAngle(fuw[22]), fpk);
				DrawGaugeScale(fdn.Width / 2, fdn.Height / 2, fdn.Height / 3, fdn.Height / 10, 0, 90 - GaugeValueAngle(fuw[42]) + GaugeValueAngle(75 - fuw[153]), GaugeValueAngle(fuw[43]) + GaugeValueAngle(75 - fuw[153]) - 450, 180, 2, fpl);
				DrawGaugeNeedle(fdn.Width / 2, fdn.Height / 2, fdn.Height / 3, fdn.Height / 10, 0, 90 - GaugeValueAngle(fuw[42]) + GaugeValueAngle(75 - fuw[153]), GaugeValueAngle(fuw[43]) + GaugeValueAngle(75 - fuw[153]) - 450, 180, 3, GaugeValueAngle(fuw[23]), fpl);
				fqk = fuw[154];
				fql = fuw[155];
				// DAT is the shared offset for all three limit bands below; with fuw[153] = 70 it
				// is 5.
				int DAT = (75 - fuw[153]);
				// The voltage view skips unit selection and dial rebuilding. It shows fuw[2] to
				// fuw[4] in tenths directly and leaves the dial ranges as they are.
				if (feu.Checked) {
					fmg.Text = LicenseGuard.StringTable.imt(36096);
					fmf.Text = LicenseGuard.StringTable.imt(36096);
					fme.Text = LicenseGuard.StringTable.imt(36096);
					fwv = fzn(5, 5, ffk.Size.Width - 10, ffk.Size.Height - 10, 5, Convert.ToString(fuw[2] / 10.0) + LicenseGuard.StringTable.imt(46272), fnf);
					fwv = fzn(5, 5, fen.Size.Width - 10, fen.Size.Height - 10, 5, Convert.ToString(fuw[3] / 10.0) + LicenseGuard.StringTable.imt(46272), fng);
					fwv = fzn(5, 5, fel.Size.Width - 10, fel.Size.Height - 10, 5, Convert.ToString(fuw[4] / 10.0) + LicenseGuard.StringTable.imt(46272), fnh);
					// The voltage view also writes the raw tenths straight into the three dial
					// values.
					ffl.Value = (float)(fuw[2] / 10.0);
					feo.Value = (float)(fuw[3] / 10.0);
					fem.Value = (float)(fuw[4] / 10.0);
				}

				// Each of the four meter views runs only when its check box is set. If several are
				// checked, later blocks overwrite the fmg, fmf and fme texts and the ffl, feo and
				// fem values, so the last checked view in this order is what stays on screen.
				if (fet.Checked) {
					fpv = new double[4];
					fpv[1] = fuw[5] * fqb * 0.001;
					fpv[2] = fuw[6] * fqb * 0.001;
					fpv[3] = fuw[7] * fqb * 0.001;
					// SelectUnit gets the full-scale figure fqb * 6 rather than a reading, so the
					// unit depends on the ratio alone. ApplyUnit receives the array itself, so
					// whatever it writes into elements 1 to 3 is what is drawn and fed to the
					// dials.
					fpv[0] = SelectUnit(fqb * 6);
					ApplyUnit(fpv);
					// The rebuild switch below reads currentMeterUnit, the selector kept as an
					// int, rather than fpv[0].
					currentMeterUnit = Convert.ToInt32(fpv[0]);
					statusF = Convert.ToUInt32(fpv[0]);
					switch (statusF) {
					case 0x01:
					fmg.Text = LicenseGuard.StringTable.imt(36102);
					fmf.Text = LicenseGuard.StringTable.imt(36102);
					fme.Text = LicenseGuard.StringTable.imt(36102);
					break;
					case 0x02:
					fmg.Text = LicenseGuard.StringTable.imt(36110);
					fmf.Text = LicenseGuard.StringTable.imt(36110);
					fme.Text = LicenseGuard.StringTable.imt(36110);
					break;
					default: 
					fmg.Text = LicenseGuard.StringTable.imt(36118);
					fmf.Text = LicenseGuard.StringTable.imt(36118);
					fme.Text = LicenseGuard.StringTable.imt(36118);
					break;

					}
					fwv = fzn(5, 5, ffk.Size.Width - 10, ffk.Size.Height - 10, 5, Convert.ToString(fpv[1]) + LicenseGuard.StringTable.imt(46272), fnf);
					fwv = fzn(5, 5, fen.Size.Width - 10, fen.Size.Height - 10, 5, Convert.ToString(fpv[2]) + LicenseGuard.StringTable.imt(46272), fng);
					fwv = fzn(5, 5, fel.Size.Width - 10, fel.Size.Height - 10, 5, Convert.ToString(fpv[3]) + LicenseGuard.StringTable.imt(46272), fnh);
					// The ranges are rewritten on every pass where the flag is set. On the pass
					// that first sees fqb differ from fqd, the update after this block clears the
					// flag, so the following pass skips the rebuild. After that fqb equals fqd
					// again, the flag is set, and the ranges are rewritten on every later pass.
					if (rebuildCurrentDial) {
						ffl.ScalashiftLR = 60;
						ffl.Coefficent = -1;
						ffl.MinValue = 0;
						feo.ScalashiftLR = 60;
						feo.Coefficent = -1;
						feo.MinValue = 0;
						fem.ScalashiftLR = 60;
						fem.Coefficent = -1;
						fem.MinValue = 0;
						// Unit 1 scales the range by 1/1000: with fqb = 40 the maximum is 6 * 40 /
						// 1000 = 0.24, with ticks of 0.08, 0.008 and 0.004. Unit 2 divides by a
						// million. Unit 3 uses the ratio unscaled, giving a maximum of 240. Any
						// other unit leaves the maximum and ticks unchanged.
						switch (currentMeterUnit) {
						case 1:
							ffl.MaxValue = (float)(6 * fqb / 1000d);
							ffl.TickLargeFrequency = (float)(2 * fqb / 1000d);
							ffl.TickSmallFrequency = (float)(0.2 * fqb / 1000d);
							ffl.TickTinyFrequency = (float)(0.1 * fqb / 1000d);
							feo.MaxValue = (float)(6 * fqb / 1000d);
							feo.TickLargeFrequency = (float)(2 * fqb / 1000d);
							feo.TickSmallFrequency = (float)(0.2 * fqb / 1000d);
							feo.TickTinyFrequency = (float)(0.1 * fqb / 1000d);
							fem.MaxValue = (float)(6 * fqb / 1000d);
							fem.TickLargeFrequency = (float)(2 * fqb / 1000d);
							fem.TickSmallFrequency = (float)(0.2 * fqb / 1000d);
							fem.TickTinyFrequency = (float)(0.1 * fqb / 1000d);
							break;

						case 2:
							ffl.MaxValue = (float)(6 * fqb / 1e6);
							ffl.TickLargeFrequency = (float)(2 * fqb / 1e6);
							ffl.TickSmallFrequency = (float)(0.2 * fqb / 1e6);
							ffl.TickTinyFrequency = (float)(0.1 * fqb / 1e6);
							feo.MaxValue = (float)(6 * fqb / 1e6);
							feo.TickLargeFrequency = (float)(2 * fqb / 1e6);
							feo.TickSmallFrequency = (float)(0.2 * fqb / 1e6);
							feo.TickTinyFrequency = (float)(0.1 * fqb / 1e6);
							fem.MaxValue = (float)(6 * fqb / 1e6);
							fem.TickLargeFrequency = (float)(2 * fqb / 1e6);
							fem.TickSmallFrequency = (float)(0.2 * fqb / 1e6);
							fem.TickTinyFrequency = (float)(0.1 * fqb / 1e6);
							break;

						case 3:
							ffl.MaxValue = 6f * fqb;
							ffl.TickLargeFrequency = 2f * fqb;
							ffl.TickSmallFrequency = (float)(0.2 * fqb);
							ffl.TickTinyFrequency = (float)(0.1 * fqb);
							feo.MaxValue = 6f * fqb;
							feo.TickLargeFrequency = 2f * fqb;
							feo.TickSmallFrequency = (float)(0.2 * fqb);
							feo.TickTinyFrequency = (float)(0.1 * fqb);
							fem.MaxValue = 6f * fqb;
							fem.TickLargeFrequency = 2f * fqb;
							fem.TickSmallFrequency = (float)(0.2 * fqb);
							fem.TickTinyFrequency = (float)(0.1 * fqb);
							break;

						}
					}
					// fqd is shared by all four meter blocks. When several are checked, only the
					// first block to run after a ratio change sees the difference. The others find
					// fqb equal to fqd and set their own flag.
					if (fqb != fqd) {
						fqd = fqb;
						rebuildCurrentDial = false;
					} else {
						rebuildCurrentDial = true;
					}
					ffl.Value = (float)(fpv[1]);
					feo.Value = (float)(fpv[2]);
					fem.Value = (float)(fpv[3]);
				}

				if (fes.Checked) {
					fpv = new double[4];
					fpv[1] = fuw[8] * fqb;
					fpv[2] = fuw[9] * fqb;
					fpv[3] = fuw[10] * fqb;
					// Active, reactive and apparent power all give SelectUnit the full-scale
					// figure fqb * 2000.
					fpv[0] = SelectUnit(fqb * 2000);
					ApplyUnit(fpv);
					activeMeterUnit = Convert.ToInt32(fpv[0]);
					statusF = Convert.ToUInt32(fpv[0]);
					switch (statusF) {
					case 0x01:
					fmg.Text = LicenseGuard.StringTable.imt(36124);
					fmf.Text = LicenseGuard.StringTable.imt(36124);
					fme.Text = LicenseGuard.StringTable.imt(36124);
					break;
					case 0x02:
					fmg.Text = LicenseGuard.StringTable.imt(36132);
					fmf.Text = LicenseGuard.StringTable.imt(36132);
					fme.Text = LicenseGuard.StringTable.imt(36132);
					break;
					default: 
					fmg.Text = LicenseGuard.StringTable.imt(36140);
					fmf.Text = LicenseGuard.StringTable.imt(36140);
					fme.Text = LicenseGuard.StringTable.imt(36140);
					break;
					}
					fwv = fzn(5, 5, ffk.Size.Width - 10, ffk.Size.Height - 10, 5, Convert.ToString(fpv[1]) + LicenseGuard.StringTable.imt(46272), fnf);
					fwv = fzn(5, 5, fen.Size.Width - 10, fen.Size.Height - 10, 5, Convert.ToString(fpv[2]) + LicenseGuard.StringTable.imt(46272), fng);
					fwv = fzn(5, 5, fel.Size.Width - 10, fel.Size.Height - 10, 5, Convert.ToString(fpv[3]) + LicenseGuard.StringTable.imt(46272), fnh);

					// Active dials start at 0 and use ScalashiftLR 60 with Coefficent -1, the same
					// as the current dials.
					if (rebuildActiveDial) {
						ffl.ScalashiftLR = 60;
						ffl.Coefficent = -1;
						ffl.MinValue = 0;
						feo.ScalashiftLR = 60;
						feo.Coefficent = -1;
						feo.MinValue = 0;
						fem.ScalashiftLR = 60;
						fem.Coefficent = -1;
						fem.MinValue = 0;

						// Here unit 1 uses the ratio directly: with fqb = 40 the maximum is 80,
						// with ticks of 40, 4 and 2. Unit 2 divides these figures by 1000 and unit
						// 3 multiplies them by 1000, the reverse direction from the current dial's
						// units.
						switch (activeMeterUnit) {
						case 1:
							ffl.MaxValue = (float)(2 * fqb);
							ffl.TickLargeFrequency = (float)(fqb);
							ffl.TickSmallFrequency = (float)(0.1 * fqb);
							ffl.TickTinyFrequency = (float)(0.05 * fqb);
							feo.MaxValue = (float)(2 * fqb);
							feo.TickLargeFrequency = (float)(fqb);
							feo.TickSmallFrequency = (float)(0.1 * fqb);
							feo.TickTinyFrequency = (float)(0.05 * fqb);
							fem.MaxValue = (float)(2 * fqb);
							fem.TickLargeFrequency = (float)(fqb);
							fem.TickSmallFrequency = (float)(0.1 * fqb);
							fem.TickTinyFrequency = (float)(0.05 * fqb);
							break;

						case 2:
							ffl.MaxValue = (float)(2 * fqb / 1000d);
							ffl.TickLargeFrequency = (float)(fqb / 1000d);
							ffl.TickSmallFrequency = (float)(0.1 * fqb / 1000d);
							ffl.TickTinyFrequency = (float)(0.05 * fqb / 1000d);
							feo.MaxValue = (float)(2 * fqb / 1000d);
							feo.TickLargeFrequency = (float)(fqb / 1000d);
							feo.TickSmallFrequency = (float)(0.1 * fqb / 1000d);
							feo.TickTinyFrequency = (float)(0.05 * fqb / 1000d);
							fem.MaxValue = (float)(2 * fqb / 1000d);
							fem.TickLargeFrequency = (float)(fqb / 1000d);
							fem.TickSmallFrequency = (float)(0.1 * fqb / 1000d);
							fem.TickTinyFrequency = (float)(0.05 * fqb / 1000d);
							break;

						case 3:
							ffl.MaxValue = (float)(2 * fqb * 1000);
							ffl.TickLargeFrequency = (float)(fqb * 1000);
							ffl.TickSmallFrequency = (float)(0.1 * fqb * 1000);
							ffl.TickTinyFrequency = (float)(0.05 * fqb * 1000);
							feo.MaxValue = (float)(2 * fqb * 1000);
							feo.TickLargeFrequency = (float)(fqb * 1000);
							feo.TickSmallFrequency = (float)(0.1 * fqb * 1000);
							feo.TickTinyFrequency = (float)(0.05 * fqb * 1000);
							fem.MaxValue = (float)(2 * fqb * 1000);
							fem.TickLargeFrequency = (float)(fqb * 1000);
							fem.TickSmallFrequency = (float)(0.1 * fqb * 1000);
							fem.TickTinyFrequency = (float)(0.05 * fqb * 1000);
							break;

						default: break;
						}
					}

					if (fqb != fqd) {
						fqd = fqb;
						rebuildActiveDial = false;
					} else {
						rebuildActiveDial = true;
					}

					ffl.Value = (float)(fpv[1]);
					feo.Value = (float)(fpv[2]);
					fem.Value = (float)(fpv[3]);
				}

				// The reactive view follows the active pattern with its own unit texts and flag,
				// but its dial is set up symmetric below.
				if (fer.Checked) {
					fpv = new double[4];
					fpv[1] = fuw[11] * fqb;
					fpv[2] = fuw[12] * fqb;
					fpv[3] = fuw[13] * fqb;
					fpv[0] = SelectUnit(fqb * 2000);
					ApplyUnit(fpv);
					reactiveMeterUnit = Convert.ToInt32(fpv[0]);
					statusF = Convert.ToUInt32(fpv[0]);
					switch (statusF) {
					case 0x01:
					fmg.Text = LicenseGuard.StringTable.imt(46316);
					fmf.Text = LicenseGuard.StringTable.imt(46316);
					fme.Text = LicenseGuard.StringTable.imt(46316);
					break;
					case 0x02:
					fmg.Text = LicenseGuard.StringTable.imt(46328);
					fmf.Text = LicenseGuard.StringTable.imt(46328);
					fme.Text = LicenseGuard.StringTable.imt(46328);
					break;
					default: 
					fmg.Text = LicenseGuard.StringTable.imt(1712);
					fmf.Text = LicenseGuard.StringTable.imt(1712);
					fme.Text = LicenseGuard.StringTable.imt(1712);
					break;

					}
					fwv = fzn(5, 5, ffk.Size.Width - 10, ffk.Size.Height - 10, 5, Convert.ToString(fpv[1]) + LicenseGuard.StringTable.imt(46272), fnf);
					fwv = fzn(5, 5, fen.Size.Width - 10, fen.Size.Height - 10, 5, Convert.ToString(fpv[2]) + LicenseGuard.StringTable.imt(46272), fng);
					fwv = fzn(5, 5, fel.Size.Width - 10, fel.Size.Height - 10, 5, Convert.ToString(fpv[3]) + LicenseGuard.StringTable.imt(46272), fnh);

					// Only the reactive dials are symmetric: ScalashiftLR 0 and Coefficent 2, with
					// MinValue at minus the maximum. With fqb = 40 in unit 1 the range is -80 to
					// 80. For any other unit the minimum is left as it was.
					if (rebuildReactiveDial) {
						ffl.ScalashiftLR = 0;
						ffl.Coefficent = 2;
						feo.ScalashiftLR = 0;
						feo.Coefficent = 2;
						fem.ScalashiftLR = 0;
						fem.Coefficent = 2;
						switch (reactiveMeterUnit) {
						case 1:
							ffl.MaxValue = (float)(2 * fqb);
							ffl.MinValue = (float)(-2 * fqb);
							ffl.TickLargeFrequency = (float)(fqb);
							ffl.TickSmallFrequency = (float)(0.1 * fqb);
							ffl.TickTinyFrequency = (float)(0.05 * fqb);
							feo.MaxValue = (float)(2 * fqb);
							feo.MinValue = (float)(-2 * fqb);
							feo.TickLargeFrequency = (float)(fqb);
							feo.TickSmallFrequency = (float)(0.1 * fqb);
							feo.TickTinyFrequency = (float)(0.05 * fqb);
							fem.MaxValue = (float)(2 * fqb);
							fem.MinValue = (float)(-2 * fqb);
							fem.TickLargeFrequency = (float)(fqb);
							fem.TickSmallFrequency = (float)(0.1 * fqb);
							fem.TickTinyFrequency = (float)(0.05 * fqb);
							break;

						case 2:
							ffl.MaxValue = (float)(2 * fqb / 1000d);
							ffl.MinValue = (float)(-2 * fqb / 1000d);
							ffl.TickLargeFrequency = (float)(fqb / 1000d);
							ffl.TickSmallFrequency = (float)(0.1 * fqb / 1000d);
							ffl.TickTinyFrequency = (float)(0.05 * fqb / 1000d);
							feo.MaxValue = (float)(2 * fqb / 1000d);
							feo.MinValue = (float)(-2 * fqb / 1000d);
							feo.TickLargeFrequency = (float)(fqb / 1000d);
							feo.TickSmallFrequency = (float)(0.1 * fqb / 1000d);
							feo.TickTinyFrequency = (float)(0.05 * fqb / 1000d);
							fem.MaxValue = (float)(2 * fqb / 1000d);
							fem.MinValue = (float)(-2 * fqb / 1000d);
							fem.TickLargeFrequency = (float)(fqb / 1000d);
							fem.TickSmallFrequency = (float)(0.1 * fqb / 1000d);
							fem.TickTinyFrequency = (float)(0.05 * fqb / 1000d);
							break;

						case 3:
							ffl.MaxValue = (float)(2 * fqb * 1000);
							ffl.MinValue = (float)(-2 * fqb * 1000);
							ffl.TickLargeFrequency = (float)(fqb * 1000);
							ffl.TickSmallFrequency = (float)(0.1 * fqb * 1000);
							ffl.TickTinyFrequency = (float)(0.05 * fqb * 1000);
							feo.MaxValue = (float)(2 * fqb * 1000);
							feo.MinValue = (float)(-2 * fqb * 1000);
							feo.TickLargeFrequency = (float)(fqb * 1000);
							feo.TickSmallFrequency = (float)(0.1 * fqb * 1000);
							feo.TickTinyFrequency = (float)(0.05 * fqb * 1000);
							fem.MaxValue = (float)(2 * fqb * 1000);
							fem.MinValue = (float)(-2 * fqb * 1000);
							fem.TickLargeFrequency = (float)(fqb * 1000);
							fem.TickSmallFrequency = (float)(0.1 * fqb * 1000);
							fem.TickTinyFrequency = (float)(0.05 * fqb * 1000);
							break;

						default: break;
						}
					}

					if (fqb != fqd) {
						fqd = fqb;
						rebuildReactiveDial = false;
					} else {
						rebuildReactiveDial = true;
					}

					ffl.Value = (float)(fpv[1]);
					feo.Value = (float)(fpv[2]);
					fem.Value = (float)(fpv[3]);
				}

				if (feq.Checked) {
					fpv = new double[4];
					fpv[1] = fuw[14] * fqb;
					fpv[2] = fuw[15] * fqb;
					fpv[3] = fuw[16] * fqb;
					fpv[0] = SelectUnit(fqb * 2000);
					ApplyUnit(fpv);
					apparentMeterUnit = Convert.ToInt32(fpv[0]);
					statusF = Convert.ToUInt32(fpv[0]);
					switch (statusF) {
					case 0x01:
					fmg.Text = LicenseGuard.StringTable.imt(36170);
					fmf.Text = LicenseGuard.StringTable.imt(36170);
					fme.Text = LicenseGuard.StringTable.imt(36170);
					break;
					case 0x02:
					fmg.Text = LicenseGuard.StringTable.imt(36180);
					fmf.Text = LicenseGuard.StringTable.imt(36180);
					fme.Text = LicenseGuard.StringTable.imt(36180);
					break;
					default: 
					fmg.Text = LicenseGuard.StringTable.imt(36030);
					fmf.Text = LicenseGuard.StringTable.imt(36030);
					fme.Text = LicenseGuard.StringTable.imt(36030);
					break;

					}
					fwv = fzn(5, 5, ffk.Size.Width - 10, ffk.Size.Height - 10, 5, Convert.ToString(fpv[1]) + LicenseGuard.StringTable.imt(46272), fnf);
					fwv = fzn(5, 5, fen.Size.Width - 10, fen.Size.Height - 10, 5, Convert.ToString(fpv[2]) + LicenseGuard.StringTable.imt(46272), fng);
					fwv = fzn(5, 5, fel.Size.Width - 10, fel.Size.Height - 10, 5, Convert.ToString(fpv[3]) + LicenseGuard.StringTable.imt(46272), fnh);

					// Apparent power rebuilds exactly like active power, using its own
					// rebuildApparentDial flag and apparentMeterUnit.
					if (rebuildApparentDial) {
						ffl.ScalashiftLR = 60;
						ffl.Coefficent = -1;
						ffl.MinValue = 0;
						feo.ScalashiftLR = 60;
						feo.Coefficent = -1;
						feo.MinValue = 0;
						fem.ScalashiftLR = 60;
						fem.Coefficent = -1;
						fem.MinValue = 0;
						switch (apparentMeterUnit) {
						case 1:
							ffl.MaxValue = (float)(2 * fqb);
							ffl.TickLargeFrequency = (float)(fqb);
							ffl.TickSmallFrequency = (float)(0.1 * fqb);
							ffl.TickTinyFrequency = (float)(0.05 * fqb);
							feo.MaxValue = (float)(2 * fqb);
							feo.TickLargeFrequency = (float)(fqb);
							feo.TickSmallFrequency = (float)(0.1 * fqb);
							feo.TickTinyFrequency = (float)(0.05 * fqb);
							fem.MaxValue = (float)(2 * fqb);
							fem.TickLargeFrequency = (float)(fqb);
							fem.TickSmallFrequency = (float)(0.1 * fqb);
							fem.TickTinyFrequency = (float)(0.05 * fqb);
							break;

						case 2:
							ffl.MaxValue = (float)(2 * fqb / 1000d);
							ffl.TickLargeFrequency = (float)(fqb / 1000d);
							ffl.TickSmallFrequency = (float)(0.1 * fqb / 1000d);
							ffl.TickTinyFrequency = (float)(0.05 * fqb / 1000d);
							feo.MaxValue = (float)(2 * fqb / 1000d);
							feo.TickLargeFrequency = (float)(fqb / 1000d);
							feo.TickSmallFrequency = (float)(0.1 * fqb / 1000d);
							feo.TickTinyFrequency = (float)(0.05 * fqb / 1000d);
							fem.MaxValue = (float)(2 * fqb / 1000d);
							fem.TickLargeFrequency = (float)(fqb / 1000d);
							fem.TickSmallFrequency = (float)(0.1 * fqb / 1000d);
							fem.TickTinyFrequency = (float)(0.05 * fqb / 1000d);
							break;

						case 3:
							ffl.MaxValue = (float)(2 * fqb * 1000);
							ffl.TickLargeFrequency = (float)(fqb * 1000);
							ffl.TickSmallFrequency = (float)(0.1 * fqb * 1000);
							ffl.TickTinyFrequency = (float)(0.05 * fqb * 1000);
							feo.MaxValue = (float)(2 * fqb * 1000);
							feo.TickLargeFrequency = (float)(fqb * 1000);
							feo.TickSmallFrequency = (float)(0.1 * fqb * 1000);
							feo.TickTinyFrequency = (float)(0.05 * fqb * 1000);
							fem.MaxValue = (float)(2 * fqb * 1000);
							fem.TickLargeFrequency = (float)(fqb * 1000);
							fem.TickSmallFrequency = (float)(0.1 * fqb * 1000);
							fem.TickTinyFrequency = (float)(0.05 * fqb * 1000);
							break;

						default: break;
						}
					}

					if (fqb != fqd) {
						fqd = fqb;
						rebuildApparentDial = false;
					} else {
						rebuildApparentDial = true;
					}
					ffl.Value = (float)(fpv[1]);
					feo.Value = (float)(fpv[2]);
					fem.Value = (float)(fpv[3]);
				}

				// Each limit band runs from -fuw[39] + DAT up to fuw[38] + DAT. With DAT = 5,
				// fuw[38] = 10 and fuw[39] = 8, the band is -3 to 15. A reading of 16 turns the
				// frame red with the upper-limit text, while 15 keeps it black with empty text.
				fdc.SinirDeger = fuw[38] + DAT;
				fdc.AltSinirDeger = -1 * fuw[39] + DAT;
				fdc.Value = fuw[21];

				// fsr, fss and fst keep the lower limit, upper limit and reading of this band
				// after the pass. fsu to fsw and fsx to fsz do the same for the other two bands.
				fsr = -1 * fuw[39] + DAT;
				fss = fuw[38] + DAT;
				fst = fuw[21];
				if (fuw[21] <= fuw[38] + DAT && fuw[21] >= -1 * fuw[39] + DAT) {
					fdc.FrameColor = Color.Black;
					fdc.Text = "";
				} else {
					// Both checks run in turn. If the band is inverted, with the upper limit below
					// the lower one, a reading can satisfy both, and the lower-limit text written
					// second is what remains.
					if (fuw[21] > fuw[38] + DAT) {
						fdc.FrameColor = Color.Red;
						fdc.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(75190));
					}
					if (fuw[21] < -1 * fuw[39] + DAT) {
						fdc.FrameColor = Color.Red;
						fdc.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(75220));
					}
				}

				// The second band uses fuw[40] and fuw[41] around the same DAT, with fuw[22] as
				// the reading.
				fdd.SinirDeger = fuw[40] + DAT;
				fdd.AltSinirDeger = -1 * fuw[41] + DAT;
				fdd.Value = fuw[22];

				fsu = -1 * fuw[41] + DAT;
				fsv = fuw[40] + DAT;
				fsw = fuw[22];
				if (fuw[22] <= fuw[40] + DAT && fuw[22] >= -1 * fuw[41] + DAT) {
					fdd.FrameColor = Color.Black;
					fdd.Text = "";
				} else {
					if (fuw[22] > fuw[40] + DAT) {
						fdd.FrameColor = Color.Red;
						fdd.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(75190));
					}
					if (fuw[22] < -1 * fuw[41] + DAT) {
						fdd.FrameColor = Color.Red;
						fdd.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(75220));
					}
				}

				// The third band uses fuw[42] and fuw[43] with fuw[23] as the reading.
				fde.SinirDeger = fuw[42] + DAT;
				fde.AltSinirDeger = -1 * fuw[43] + DAT;
				fde.Value = fuw[23];

				fsx = -1 * fuw[43] + DAT;
				fsy = fuw[42] + DAT;
				fsz = fuw[23];
				if (fuw[23] <= fuw[42] + DAT && fuw[23] >= -1 * fuw[43] + DAT) {
					fde.FrameColor = Color.Black;
					fde.Text = "";
				} else {
					if (fuw[23] > fuw[42] + DAT) {
						fde.FrameColor = Color.Red;
						fde.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(75190));
					}
					if (fuw[23] < -1 * fuw[43] + DAT) {
						fde.FrameColor = Color.Red;
						fde.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(75220));
					}
				}

				// Each counter is built from three consecutive fuw words by CombineRegisters. The
				// sections, Phs and Pms groups each have total, successful and failed counters
				// placed nine words apart. The All group sits at words 62 to 70, three words
				// apart.
				long RFonSections = CombineRegisters(fuw[71], fuw[72], fuw[73]);
				long RFonSuccessfulSections = CombineRegisters(fuw[80], fuw[81], fuw[82]);
				long RFonFailedSections = CombineRegisters(fuw[89], fuw[90], fuw[91]);
				long RFonPhs = CombineRegisters(fuw[74], fuw[75], fuw[76]);
				long RFonSuccessfulPhs = CombineRegisters(fuw[83], fuw[84], fuw[85]);
				long RFonFailedPhs = CombineRegisters(fuw[92], fuw[93], fuw[94]);
				long RFonPms = CombineRegisters(fuw[77], fuw[78], fuw[79]);
				long RFonSuccessfulPms = CombineRegisters(fuw[86], fuw[87], fuw[88]);
				long RFonFailedPms = CombineRegisters(fuw[95], fuw[96], fuw[97]);
				long AllSections = CombineRegisters(fuw[62], fuw[63], fuw[64]);
				long AllSuccessfulSections = CombineRegisters(fuw[65], fuw[66], fuw[67]);
				long AllFailedSections = CombineRegisters(fuw[68], fuw[69], fuw[70]);

				const long one = 1;
				// A zero total is replaced by 1, so the long division cannot throw
				// DivideByZeroException. The percentages are then just the raw counts times 100.
				if (RFonSections == 0) {
					RFonSections = one;
				}
				// Integer division truncates: 37 successful out of 120 gives 3700 / 120 = 30.
				fqn = RFonSuccessfulSections * 100 / RFonSections;
				fqo = RFonFailedSections * 100 / RFonSections;

				// fuw[154] and fuw[155] are the limits for the successful and failed percentages.
				// At or under both limits gives green, and over both gives the combined red texts.
				// If only one is over, only that branch runs. fux keeps the text chosen for this
				// group.
				if (fqn <= fuw[154] && fqo <= fuw[155]) {
					fux = Language.getInstance().GetString(LicenseGuard.StringTable.imt(68632));
					fbv.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(75274));
					fbv.BackColor = Color.Green;
				} else if (fqn > fuw[154] && fqo > fuw[155]) {
					fux = Language.getInstance().GetString(LicenseGuard.StringTable.imt(75308));
					fbv.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(75336));
					fbv.BackColor = Color.Red;
				} else {
					if (fqn > fuw[154]) {
						fux = Language.getInstance().GetString(LicenseGuard.StringTable.imt(75190));
						fbv.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(75370));
						fbv.BackColor = Color.Red;
					}
					if (fqo > fuw[155]) {
						fux = Language.getInstance().GetString(LicenseGuard.StringTable.imt(75220));
						fbv.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(75404));
						fbv.BackColor = Color.Red;
					}
				}

				// The Phs group follows the same rule, storing its text in fuy and showing it on
				// fbu.
				if (RFonPhs == 0) {
					RFonPhs = one;
				}
				fqp = RFonSuccessfulPhs * 100 / RFonPhs;
				fqq = RFonFailedPhs * 100 / RFonPhs;
				if (fqp <= fuw[154] && fqq <= fuw[155]) {
					fuy = Language.getInstance().GetString(LicenseGuard.StringTable.imt(71180));
					fbu.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(75274));
																fbu.BackColor = Color.Green;
				} else if (fqp > fuw[154] && fqq > fuw[155]) {
					fuy = Language.getInstance().GetString(LicenseGuard.StringTable.imt(75308));
					fbu.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(75336));
																fbu.BackColor = Color.Red;
				} else {
					if (fqp > fuw[154]) {
						fuy = Language.getInstance().GetString(LicenseGuard.StringTable.imt(75190));
						fbu.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(75370));
																fbu.BackColor = Color.Red;
					}
					if (fqq > fuw[155]) {
						fuy = Language.getInstance().GetString(LicenseGuard.StringTable.imt(75220));
						fbu.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(75404));
															fbu.BackColor = Color.Red;
					}
				}

				// The Pms group follows the same rule, storing its text in fuz and showing it on
				// fbt.
				if (RFonPms == 0) {
					RFonPms = one;
				}
				fqr = RFonSuccessfulPms * 100 / RFonPms;
				fqs = RFonFailedPms * 100 / RFonPms;
				if (fqr <= fuw[154] && fqs <= fuw[155]) {
					fuz = Language.getInstance().GetString(LicenseGuard.StringTable.imt(71180));
					fbt.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(75274));
															fbt.BackColor = Color.Green;
				} else if (fqr > fuw[154] && fqs > fuw[155]) {
					fuz = Language.getInstance().GetString(LicenseGuard.StringTable.imt(75308));
					fbt.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(75336));
															fbt.BackColor = Color.Red;
				} else {
					if (fqr > fuw[154]) {
						fuz = Language.getInstance().GetString(LicenseGuard.StringTable.imt(75190));
						fbt.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(75370));
													fbt.BackColor = Color.Red;
					}
					if (fqs > fuw[155]) {
						fuz = Language.getInstance().GetString(LicenseGuard.StringTable.imt(75220));
						fbt.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(75404));
													fbt.BackColor = Color.Red;
					}
				}

				// AllSections must stay at least 1 from here on, because it is also the divisor
				// for isMW further down.
				if (AllSections == 0) {
					AllSections = one;
				}
				fqt = AllSuccessfulSections * 100 / AllSections;
				fqu = AllFailedSections * 100 / AllSections;

				// ftc, fte, ftg and fta keep the success percentages drawn in this pass, and ftd,
				// ftf, fth and ftb keep the failure percentages.
				ftc = fqn;
				fte = fqp;
				ftg = fqr;
				fta = fqt;
				fwv = fzn(2, 2, fcc.Size.Width, fcc.Size.Height, 5, LicenseGuard.StringTable.imt(71024) + Convert.ToString(fqn) + LicenseGuard.StringTable.imt(46272), fnr);
				fwv = fzn(2, 2, fce.Size.Width - 2, fce.Size.Height - 2, 5, LicenseGuard.StringTable.imt(71024) + Convert.ToString(fqp) + LicenseGuard.StringTable.imt(46272), fns);
				fwv = fzn(2, 2, fcf.Size.Width - 2, fcf.Size.Height - 2, 5, LicenseGuard.StringTable.imt(71024) + Convert.ToString(fqr) + LicenseGuard.StringTable.imt(46272), fnt);
				fwv = fzn(2, 2, fcm.Size.Width - 2, fcm.Size.Height - 2, 5, LicenseGuard.StringTable.imt(71024) + Convert.ToString(fqt) + LicenseGuard.StringTable.imt(46272), fnx);

				ftd = fqo;
				ftf = fqq;
				fth = fqs;
				ftb = fqu;

				fwv = fzn(2, 2, fcg.Size.Width - 2, fcg.Size.Height - 2, 5, LicenseGuard.StringTable.imt(71024) + Convert.ToString(fqo) + LicenseGuard.StringTable.imt(46272), fnu);
				fwv = fzn(2, 2, fcd.Size.Width - 2, fcd.Size.Height - 2, 5, LicenseGuard.StringTable.imt(71024) + Convert.ToString(fqq) + LicenseGuard.StringTable.imt(46272), fnv);
				fwv = fzn(2, 2, fcb.Size.Width - 2, fcb.Size.Height - 2, 5, LicenseGuard.StringTable.imt(71024) + Convert.ToString(fqs) + LicenseGuard.StringTable.imt(46272), fnw);
				fwv = fzn(2, 2, fcl.Size.Width - 2, fcl.Size.Height - 2, 5, LicenseGuard.StringTable.imt(71024) + Convert.ToString(fqu) + LicenseGuard.StringTable.imt(46272), fny);

				// The failure percentage is fed in negated, and its limit is negated too, so fcn's
				// bar and limit share one sign. fco takes the success percentage and its limit as
				// they are.
				fcn.Value = -1 * fqu;
				fco.Value = fqt;
				fcn.SinirDeger = -1 * fuw[155];
				fco.SinirDeger = fuw[154];

				// The overall group follows the same limit rule and also switches fcj and fci
				// between the info and warning images. The fcn and fco frames are colored
				// separately, so only the side that is over its limit is framed red when just one
				// exceeds.
				if (fqt <= fuw[154] && fqu <= fuw[155]) {
					fcn.FrameColor = Color.Black;
					fco.FrameColor = Color.Black;
					fck.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(75274));
					fck.BackColor = Color.Green;
					fbm.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(71180));
					fbm.BackColor = Color.Green;
					fcj.Image = Resources.info;
					fci.Image = Resources.info;
				} else if (fqt > fuw[154] && fqu > fuw[155]) {
					fcn.FrameColor = Color.Red;
					fco.FrameColor = Color.Red;
					fck.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(75336));
					fck.BackColor = Color.Red;
					fbm.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(75308));
					fbm.BackColor = Color.Red;
					fcj.Image = Resources.warn1;
					fci.Image = Resources.warn1;
					} else {
					if (fqt > fuw[154]) {
						fco.FrameColor = Color.Red;
						fcn.FrameColor = Color.Black;
						fck.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(75370));
						fck.BackColor = Color.Red;
						fbm.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(75190));
						fbm.BackColor = Color.Red;
						fcj.Image = Resources.warn1;
						fci.Image = Resources.warn1;
					}
					if (fqu > fuw[155]) {
						fcn.FrameColor = Color.Red;
						fco.FrameColor = Color.Black;
						fck.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(75404));
						fck.BackColor = Color.Red;
						fbm.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(75220));
						fbm.BackColor = Color.Red;
						fcj.Image = Resources.warn1;
						fci.Image = Resources.warn1;
					}
				}

				// Counts become energy through the ratio over 3600000: with fqb = 40, a count of
				// 900000 gives 900000 * 40 / 3600000 = 10. The double results go to fsf through
				// fsq, and their default string form goes to fuj through fuu.
				double energyFactor = fqb / 3600000.0;
				fsf = RFonSuccessfulSections * energyFactor;
				fsj = RFonFailedSections * energyFactor;
				fsn = RFonSections * energyFactor;
				fuj = Convert.ToString(RFonSuccessfulSections * energyFactor);
				fuk = Convert.ToString(RFonFailedSections * energyFactor);
				ful = Convert.ToString(RFonSections * energyFactor);
				// The drawn energy text uses the format string from entry 75528. The saved strings
				// use Convert.ToString without it, so the two can differ in digits.
				fwv = fzn(3, 3, fdw.Size.Width - 2, fdw.Size.Height - 3, 9, (RFonSuccessfulSections * energyFactor).ToString(LicenseGuard.StringTable.imt(75528)), fok);
				fwv = fzn(3, 3, fdy.Size.Width - 2, fdy.Size.Height - 3, 9, (RFonFailedSections * energyFactor).ToString(LicenseGuard.StringTable.imt(75528)), fon);
				fwv = fzn(3, 3, fdv.Size.Width - 2, fdv.Size.Height - 3, 9, (RFonSections * energyFactor).ToString(LicenseGuard.StringTable.imt(75528)), foq);

				fsg = RFonSuccessfulPhs * energyFactor;
				fsk = RFonFailedPhs * energyFactor;
				fso = RFonPhs * energyFactor;
				fum = Convert.ToString(RFonSuccessfulPhs * energyFactor);
				fun = Convert.ToString(RFonFailedPhs * energyFactor);
				fuo = Convert.ToString(RFonPhs * energyFactor);
				fwv = fzn(3, 3, fea.Size.Width - 2, fea.Size.Height - 3, 9, (RFonSuccessfulPhs * energyFactor).ToString(LicenseGuard.StringTable.imt(75528)), fol);
				fwv = fzn(3, 3, fec.Size.Width - 2, fec.Size.Height - 3, 9, (RFonFailedPhs * energyFactor).ToString(LicenseGuard.StringTable.imt(75528)), foo);
				fwv = fzn(3, 3, fee.Size.Width - 2, fee.Size.Height - 3, 9, (RFonPhs * energyFactor).ToString(LicenseGuard.StringTable.imt(75528)), fos);

				fsh = RFonSuccessfulPms * energyFactor;
				fsl = RFonFailedPms * energyFactor;
				fsp = RFonPms * energyFactor;
				fup = Convert.ToString(RFonSuccessfulPms * energyFactor);
				fuq = Convert.ToString(RFonFailedPms * energyFactor);
				fur = Convert.ToString(RFonPms * energyFactor);
				fwv = fzn(3, 3, feg.Size.Width - 2, feg.Size.Height - 3, 9, (RFonSuccessfulPms * energyFactor).ToString(LicenseGuard.StringTable.imt(75528)), fom);
				fwv = fzn(3, 3, fei.Size.Width - 2, fei.Size.Height - 3, 9, (RFonFailedPms * energyFactor).ToString(LicenseGuard.StringTable.imt(75528)), fop);
				fwv = fzn(3, 3, fej.Size.Width - 2, fej.Size.Height - 3, 9, (RFonPms * energyFactor).ToString(LicenseGuard.StringTable.imt(75528)), fot);

				fsi = AllSuccessfulSections * energyFactor;
				fsm = AllFailedSections * energyFactor;
				fsq = AllSections * energyFactor;
				fus = Convert.ToString(AllSuccessfulSections * energyFactor);
				fut = Convert.ToString(AllFailedSections * energyFactor);
				fuu = Convert.ToString(AllSections * energyFactor);
				fwv = fzn(3, 3, feh.Size.Width - 2, feh.Size.Height - 3, 9, (AllSuccessfulSections * energyFactor).ToString(LicenseGuard.StringTable.imt(75528)), fou);
				fwv = fzn(3, 3, fef.Size.Width - 2, fef.Size.Height - 3, 9, (AllFailedSections * energyFactor).ToString(LicenseGuard.StringTable.imt(75528)), fov);
				fwv = fzn(3, 3, fed.Size.Width - 2, fed.Size.Height - 3, 9, (AllSections * energyFactor).ToString(LicenseGuard.StringTable.imt(75528)), fow);

				// fgz shows the ratio word times 5, and most settings words are shown raw. fgy is
				// the exception: it gets the same 75 - fuw[153] value used for DAT.
				fgz.Text = Convert.ToString(fuw[0] * 5);
				fga.Text = Convert.ToString(fuw[168]);
				fqh = fuw[168];

				fgy.Text = Convert.ToString(75 - fuw[153]);
				fha.Text = Convert.ToString(fuw[154]);
				fgw.Text = Convert.ToString(fuw[155]);
				fgc.Text = Convert.ToString(fuw[156]);
				fgd.Text = Convert.ToString(fuw[157]);
				fge.Text = Convert.ToString(fuw[158]);

				fqe = fuw[160];
				// fuw[160] and fuw[159] change their labels only for 0 or 1, and fuw[167] only for
				// 1 or 2. Any other value leaves the text from an earlier pass.
				if (fuw[160] == 0) {
					fgi.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(75984));
				} else if (fuw[160] == 1) {
					fgi.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(76006));
				}
				if (fuw[159] == 0) {
					fgj.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(75984));
				} else if (fuw[159] == 1) {
					fgj.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(76006));
				}
				fqf = fuw[159];
				fpz = fuw[161];
				fqa = fuw[162];
				// fuw[163] and fuw[164] are shown in tenths.
				fgh.Text = Convert.ToString(fuw[163] * 0.1);
				fgg.Text = Convert.ToString(fuw[164] * 0.1);
				fgf.Text = Convert.ToString(fuw[165]);
				fgb.Text = Convert.ToString(fuw[166]);

				if (fuw[167] == 1) {
					fka.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(149012));
				} else if (fuw[167] == 2) {
					fka.Text = Language.getInstance().GetString(LicenseGuard.StringTable.imt(149026));
				}
				fqg = fuw[167];
				// mnFonTrim holds fuw[46] for choosing the tick images of the eight controls
				// handled below.
				int mnFonTrim = fuw[46];
				// The stage count fuw[104] and the words fuw[52] to fuw[57] are shown as plain
				// numbers.
				ffz.Text = Convert.ToString(fuw[104]);
				ffw.Text = Convert.ToString(fuw[52]);
				ffv.Text = Convert.ToString(fuw[53]);
				fft.Text = Convert.ToString(fuw[54]);
				ffu.Text = Convert.ToString(fuw[55]);
				ffp.Text = Convert.ToString(fuw[56]);
				ffr.Text = Convert.ToString(fuw[57]);
				// Bits 0 to 7 of fpz, which holds fuw[161], each enable one pair of controls. A
				// cleared bit disables the pair and greys its image.
				if ((fpz & (1 << 0)) != 0) {
					fbe.Enabled = true;
					evh.Enabled = true;
				} else {
					fbe.Enabled = false;
					evh.Enabled = false;
					fbe.Image = Resources.grayimage;
				}
				if ((fpz & (1 << 1)) != 0) {
					fbk.Enabled = true;
					evj.Enabled = true;
				} else {
					fbk.Enabled = false;
					evj.Enabled = false;
					fbk.Image = Resources.grayimage;
				}
				if ((fpz & (1 << 2)) != 0) {
					fbl.Enabled = true;
					evk.Enabled = true;
				} else {
					fbl.Enabled = false;
					evk.Enabled = false;
					fbl.Image = Resources.grayimage;
				}
				if ((fpz & (1 << 3)) != 0) {
					fbj.Enabled = true;
					evl.Enabled = true;
				} else {
					fbj.Enabled = false;
					evl.Enabled = false;
					fbj.Image = Resources.grayimage;
				}
				if ((fpz & (1 << 4)) != 0) {
					fbi.Enabled = true;
					evi.Enabled = true;
				} else {
					fbi.Enabled = false;
					evi.Enabled = false;
					fbi.Image = Resources.grayimage;
				}
				if ((fpz & (1 << 5)) != 0) {
					fbh.Enabled = true;
					evo.Enabled = true;
				} else {
					fbh.Enabled = false;
					evo.Enabled = false;
					fbh.Image = Resources.grayimage;
				}
				if ((fpz & (1 << 6)) != 0) {
					fbg.Enabled = true;
					evn.Enabled = true;
				} else {
					fbg.Enabled = false;
					evn.Enabled = false;
					fbg.Image = Resources.grayimage;
				}
				if ((fpz & (1 << 7)) != 0) {
					fbf.Enabled = true;
					evm.Enabled = true;
				} else {
					fbf.Enabled = false;
					evm.Enabled = false;
					fbf.Image = Resources.grayimage;
				}

				// This block must follow the enable block because it reads the Enabled state just
				// set. Enabled controls show the red image when the matching bit of mnFonTrim is
				// set and the green tick otherwise. Disabled ones keep the grey image.
				if (fbe.Enabled && (mnFonTrim & (1 << 0)) != 0) {
					fbe.Image = Resources.redimage;
				} else if (fbe.Enabled && (mnFonTrim & (1 << 0)) == 0) {
					fbe.Image = Resources.greentick;
				}
				if (fbk.Enabled && (mnFonTrim & (1 << 1)) != 0) {
					fbk.Image = Resources.redimage;
				} else if (fbk.Enabled && ((mnFonTrim & (1 << 1))) == 0) {
					fbk.Image = Resources.greentick;
				}
				if (fbl.Enabled && (mnFonTrim & (1 << 2)) != 0) {
					fbl.Image = Resources.redimage;
				} else if (fbl.Enabled && (mnFonTrim & (1 << 2)) == 0) {
					fbl.Image = Resources.greentick;
				}
				if (fbj.Enabled && (mnFonTrim & (1 << 3)) != 0) {
					fbj.Image = Resources.redimage;
				} else if (fbj.Enabled && (mnFonTrim & (1 << 3)) == 0) {
					fbj.Image = Resources.greentick;
				}
				if (fbi.Enabled && (mnFonTrim & (1 << 4)) != 0) {
					fbi.Image = Resources.redimage;
				} else if (fbi.Enabled && (mnFonTrim & (1 << 4)) == 0) {
					fbi.Image = Resources.greentick;
				}
				if (fbh.Enabled && (mnFonTrim & (1 << 5)) != 0) {
					fbh.Image = Resources.redimage;
				} else if (fbh.Enabled && (mnFonTrim & (1 << 5)) == 0) {
					fbh.Image = Resources.greentick;
				}
				if (fbg.Enabled && (mnFonTrim & (1 << 6)) != 0) {
					fbg.Image = Resources.redimage;
				} else if (fbg.Enabled && (mnFonTrim & (1 << 6)) == 0) {
					fbg.Image = Resources.greentick;
				}
				if (fbf.Enabled && (mnFonTrim & (1 << 7)) != 0) {
					fbf.Image = Resources.redimage;
				} else if (fbf.Enabled && (mnFonTrim & (1 << 7)) == 0) {
					fbf.Image = Resources.greentick;
				}
				fqk = fuw[154];
				fql = fuw[155];
				// AllSections is at least 1 after the earlier replacement, so this integer
				// division cannot throw.
				float isMW = Convert.ToSingle((AllSuccessfulSections * 100) / AllSections);
				fqv = Convert.ToInt32(isMW) * 180;
				fqv = fqv / 50;

				fqw = Convert.ToInt32(fqk) * 180;
				fqw = fqw / 50;
				fwv = fzn(5, 5, ffj.Size.Width - 10, ffj.Size.Height - 10, 5, Convert.ToString(fuw[2] / 10.0) + LicenseGuard.StringTable.imt(46272), fmz);
				// A limit strictly between -50 and 50 maps linearly onto an angle around 90.
				// fuw[154] = 25 gives 90 + 2250 / 50 = 135, and 7 gives 90 + 12 = 102 after
				// integer division. A value of 50 or more sets 50, and -50 or less sets -50. fqx
				// mirrors this for fuw[155] with a minus sign, so 25 gives 45.
				if (fuw[154] > -50 && fuw[154] < 50) {
					fqv = Convert.ToInt32(90 + (fuw[154] * 90) / 50);
				} else {
					if (fuw[154] < 0) {
						fqv = -50;
					}
					if (fuw[154] > 0) {
						fqv = 50;
					}
				}
				if (fuw[155] > -50 && fuw[155] < 50) {
					fqx = Convert.ToInt32(90 - (fuw[155] * 90) / 50);
				} else {
					if (fuw[155] < 0) {
						fqx = -50;
					}
					if (fuw[155] > 0) {
						fqx = 50;
					}
				}
				if (fuw[154] > -50 && fuw[154] < 50) {
					fqv = Convert.ToInt32(90 + (fuw[154] * 90) / 50);
				} else {
					if (fuw[154] < 0) {
						fqv = -50;
					}
					if (fuw[154] > 0) {
						fqv = 50;
					}
				}
				if (fuw[155] > -50 && fuw[155] < 50) {
					fqx = Convert.ToInt32(90 - (fuw[155] * 90) / 50);
				} else {
					if (fuw[155] < 0) {
						fqx = -50;
					}
					if (fuw[155] > 0) {
						fqx = 50;
					}
				}
				if (fuw[154] > -50 && fuw[154] < 50) {
					fqv = Convert.ToInt32(90 + (fuw[154] * 90) / 50);
				} else {
					if (fuw[154] < 0) {
						fqv = -50;
					}
					if (fuw[154] > 0) {
						fqv = 50;
					}
				}
				if (fuw[155] > -50 && fuw[155] < 50) {
					fqx = Convert.ToInt32(90 - (fuw[155] * 90) / 50);
				} else {
					if (fuw[155] < 0) {
						fqx = -50;
					}
					if (fuw[155] > 0) {
						fqx = 50;
					}
				}
				// stageTable row i takes four words starting at 105 + 4 * i, so row 2 reads
				// fuw[113] to fuw[116]. Column 0 is kept raw and columns 1 to 3 are multiplied by
				// fqb. fpy must not exceed the rows of stageTable, and fuw must reach index 104 +
				// 4 * fpy.
				int baseIndex = 105;
				fpy = fuw[104];
				// The loop runs fpy times; a count of 0 or less leaves stageTable untouched.
				for (int i = 0; i < fpy; i++) {
					for (int j = 0; j < 4; j++) {
                        if (j > 0) {
                            stageTable[i, j] = fuw[j + (i * 4) + baseIndex] * fqb;
                        } else {
                            stageTable[i, j] = fuw[j + (i * 4) + baseIndex];
                        }
                    }
                }

				// Stage rows are laid out only for counts from 3 to 12. Outside that range neither
				// this block nor the greying block below runs, and every row keeps its earlier
				// state. Stage k reads StageValue(k - 1) and StagePhaseColor(k - 1, phase) but
				// calls IsStageOk(AlartSonucu, k), so the alarm check counts from 1 while the
				// table counts from 0.
				if (fpy >= 3 && fpy <= 12) {
					// Stages are filled from 12 down to 4, each guarded by fpy >= k. A count of 7
					// fills stages 7 to 4 here, and stages 1 to 3 after the guarded blocks.
					if (fpy >= 12) {
						ewu.Enabled = true;
						// A stage that passes IsStageOk shows a green tick and its value.
						// Otherwise the text from entry 149040 is drawn, the saved string gets
						// entry 76304, and the red tick is shown.
						if (IsStageOk(AlartSonucu, 12)) {
							fhr.Image = Resources.greentick;
							fwv = fzn(3, 3, fap.Size.Width - 2, fap.Size.Height - 2, 5, Convert.ToString(StageValue(11)) + LicenseGuard.StringTable.imt(46272), fpi);
							fui = Convert.ToString(StageValue(11));
						} else {
							fwv = fzn(3, 3, fap.Size.Width - 2, fap.Size.Height - 2, 5, LicenseGuard.StringTable.imt(149040), fpi);
							fhr.Image = Resources.redtick;
							fui = LicenseGuard.StringTable.imt(76304);
						}
						// Each phase image turns green only when StagePhaseColor returns exactly
						// DarkGreen. Any other color gives the grey image and the saved string
						// from entry 19884.
						if (StagePhaseColor(11, 0) == Color.DarkGreen) {
							fwh = LicenseGuard.StringTable.imt(149110);
							faf.Image = Resources.kademegreen;
						} else {
							fwh = LicenseGuard.StringTable.imt(19884);
							faf.Image = Resources.kademegray;
						}
						if (StagePhaseColor(11, 1) == Color.DarkGreen) {
							fwi = LicenseGuard.StringTable.imt(149110);
							fah.Image = Resources.kademegreen;
						} else {
							fwi = LicenseGuard.StringTable.imt(19884);
							fah.Image = Resources.kademegray;
						}
						if (StagePhaseColor(11, 2) == Color.DarkGreen) {
							fwj = LicenseGuard.StringTable.imt(149110);
							fae.Image = Resources.kademegreen;
						} else {
							fwj = LicenseGuard.StringTable.imt(19884);
							fae.Image = Resources.kademegray;
						}
					}

					// Stage 11 repeats the stage 12 pattern one table row lower, and stages 10
					// down to 4 continue the same way.
					if (fpy >= 11) {
						ewr.Enabled = true;
						if (IsStageOk(AlartSonucu, 11)) {
							fhs.Image = Resources.greentick;
							fwv = fzn(3, 3, fam.Size.Width - 2, fam.Size.Height - 2, 5, Convert.ToString(StageValue(10)) + LicenseGuard.StringTable.imt(46272), fph);
							fuh = Convert.ToString(StageValue(10));
						} else {
							fwv = fzn(3, 3, fam.Size.Width - 2, fam.Size.Height - 2, 5, LicenseGuard.StringTable.imt(149040), fph);
							fuh = LicenseGuard.StringTable.imt(76304);
							fhs.Image = Resources.redtick;
						}
						if (StagePhaseColor(10, 0) == Color.DarkGreen) {
							fwe = LicenseGuard.StringTable.imt(149110);
							ezz.Image = Resources.kademegreen;
						} else {
							fwe = LicenseGuard.StringTable.imt(19884);
							ezz.Image = Resources.kademegray;
						}
						if (StagePhaseColor(10, 1) == Color.DarkGreen) {
							fwf = LicenseGuard.StringTable.imt(149110);
							fab.Image = Resources.kademegreen;
						} else {
							fwf = LicenseGuard.StringTable.imt(19884);
							fab.Image = Resources.kademegray;
						}
						if (StagePhaseColor(10, 2) == Color.DarkGreen) {
							fwg = LicenseGuard.StringTable.imt(149110);
							ezy.Image = Resources.kademegreen;
						} else {
							fwg = LicenseGuard.StringTable.imt(19884);
							ezy.Image = Resources.kademegray;
						}
					}

					if (fpy >= 10) {
						ewp.Enabled = true;
						if (IsStageOk(AlartSonucu, 10)) {
							fht.Image = Resources.greentick;
							fug = Convert.ToString(StageValue(9));
							fwv = fzn(3, 3, fak.Size.Width - 2, fak.Size.Height - 2, 5, Convert.ToString(StageValue(9)) + LicenseGuard.StringTable.imt(46272), fpg);
						} else {
							fwv = fzn(3, 3, fak.Size.Width - 2, fak.Size.Height - 2, 5, LicenseGuard.StringTable.imt(149040), fpg);
							fht.Image = Resources.redtick;
							fug = LicenseGuard.StringTable.imt(76304);
						}
						if (StagePhaseColor(9, 0) == Color.DarkGreen) {
							fwb = LicenseGuard.StringTable.imt(149110);
							ezt.Image = Resources.kademegreen;
						} else {
							fwb = LicenseGuard.StringTable.imt(19884);
							ezt.Image = Resources.kademegray;
						}
						if (StagePhaseColor(9, 1) == Color.DarkGreen) {
							fwc = LicenseGuard.StringTable.imt(149110);
							ezv.Image = Resources.kademegreen;
						} else {
							fwc = LicenseGuard.StringTable.imt(19884);
							ezv.Image = Resources.kademegray;
						}
						if (StagePhaseColor(9, 2) == Color.DarkGreen) {
							fwd = LicenseGuard.StringTable.imt(149110);
							ezs.Image = Resources.kademegreen;
						} else {
							fwd = LicenseGuard.StringTable.imt(19884);
							ezs.Image = Resources.kademegray;
						}
					}

					if (fpy >= 9) {
						ewi.Enabled = true;
						if (IsStageOk(AlartSonucu, 9)) {
							fhu.Image = Resources.greentick;
							fuf = Convert.ToString(StageValue(8));
							fwv = fzn(3, 3, ezk.Size.Width - 2, ezk.Size.Height - 2, 5, Convert.ToString(StageValue(8)) + LicenseGuard.StringTable.imt(46272), fpf);
						} else {
							fwv = fzn(3, 3, ezk.Size.Width - 2, ezk.Size.Height - 2, 5, LicenseGuard.StringTable.imt(149040), fpf);
							fhu.Image = Resources.redtick;
							fuf = LicenseGuard.StringTable.imt(76304);
						}
						if (StagePhaseColor(8, 0) == Color.DarkGreen) {
							fvy = LicenseGuard.StringTable.imt(149110);
							ezn.Image = Resources.kademegreen;
						} else {
							fvy = LicenseGuard.StringTable.imt(19884);
							ezn.Image = Resources.kademegray;
						}
						if (StagePhaseColor(8, 1) == Color.DarkGreen) {
							fvz = LicenseGuard.StringTable.imt(149110);
							ezp.Image = Resources.kademegreen;
						} else {
							fvz = LicenseGuard.StringTable.imt(19884);
							ezp.Image = Resources.kademegray;
						}
						if (StagePhaseColor(8, 2) == Color.DarkGreen) {
							fwa = LicenseGuard.StringTable.imt(149110);
							ezm.Image = Resources.kademegreen;
						} else {
							fwa = LicenseGuard.StringTable.imt(19884);
							ezm.Image = Resources.kademegray;
						}
					}

					if (fpy >= 8) {
						ewe.Enabled = true;
						if (IsStageOk(AlartSonucu, 8)) {
							fhv.Image = Resources.greentick;
							fue = Convert.ToString(StageValue(7));
							fwv = fzn(3, 3, ezc.Size.Width - 2, ezc.Size.Height - 2, 5, Convert.ToString(StageValue(7)) + LicenseGuard.StringTable.imt(46272), fpe);
						} else {
							fwv = fzn(3, 3, ezc.Size.Width - 2, ezc.Size.Height - 2, 5, LicenseGuard.StringTable.imt(149040), fpe);
							fhv.Image = Resources.redtick;
							fue = LicenseGuard.StringTable.imt(76304);
						}
						if (StagePhaseColor(7, 0) == Color.DarkGreen) {
							fvv = LicenseGuard.StringTable.imt(149110);
							ezf.Image = Resources.kademegreen;
						} else {
							fvv = LicenseGuard.StringTable.imt(19884);
							ezf.Image = Resources.kademegray;
						}
						if (StagePhaseColor(7, 1) == Color.DarkGreen) {
							fvw = LicenseGuard.StringTable.imt(149110);
							ezh.Image = Resources.kademegreen;
						} else {
							fvw = LicenseGuard.StringTable.imt(19884);
							ezh.Image = Resources.kademegray;
						}
						if (StagePhaseColor(7, 2) == Color.DarkGreen) {
							fvx = LicenseGuard.StringTable.imt(149110);
							eze.Image = Resources.kademegreen;
						} else {
							fvx = LicenseGuard.StringTable.imt(19884);
							eze.Image = Resources.kademegray;
						}
					}

					if (fpy >= 7) {
						ewa.Enabled = true;
						if (IsStageOk(AlartSonucu, 7)) {
							fhw.Image = Resources.greentick;
							fwv = fzn(3, 3, eyu.Size.Width - 2, eyu.Size.Height - 2, 5, Convert.ToString(StageValue(6)) + LicenseGuard.StringTable.imt(46272), fpd);
							fud = Convert.ToString(StageValue(6));
						} else {
							fwv = fzn(3, 3, eyu.Size.Width - 2, eyu.Size.Height - 2, 5, LicenseGuard.StringTable.imt(149040), fpd);
							fhw.Image = Resources.redtick;
							fud = LicenseGuard.StringTable.imt(76304);
						}
						if (StagePhaseColor(6, 0) == Color.DarkGreen) {
							fvs = LicenseGuard.StringTable.imt(149110);
							eyx.Image = Resources.kademegreen;
						} else {
							fvs = LicenseGuard.StringTable.imt(19884);
							eyx.Image = Resources.kademegray;
						}
						if (StagePhaseColor(6, 1) == Color.DarkGreen) {
							fvt = LicenseGuard.StringTable.imt(149110);
							eyz.Image = Resources.kademegreen;
						} else {
							fvt = LicenseGuard.StringTable.imt(19884);
							eyz.Image = Resources.kademegray;
						}
						if (StagePhaseColor(6, 2) == Color.DarkGreen) {
							fvu = LicenseGuard.StringTable.imt(149110);
							eyw.Image = Resources.kademegreen;
						} else {
							fvu = LicenseGuard.StringTable.imt(19884);
							eyw.Image = Resources.kademegray;
						}
					}

					if (fpy >= 6) {
						evy.Enabled = true;
						if (IsStageOk(AlartSonucu, 6)) {
							fhx.Image = Resources.greentick;
							fwv = fzn(3, 3, eye.Size.Width - 2, eye.Size.Height - 2, 5, Convert.ToString(StageValue(5)) + LicenseGuard.StringTable.imt(46272), fpc);
							fuc = Convert.ToString(StageValue(5));
						} else {
							fwv = fzn(3, 3, eye.Size.Width - 2, eye.Size.Height - 2, 5, LicenseGuard.StringTable.imt(149040), fpc);
							fhx.Image = Resources.redtick;
							fuc = LicenseGuard.StringTable.imt(76304);
						}
						if (StagePhaseColor(5, 0) == Color.DarkGreen) {
							fvp = LicenseGuard.StringTable.imt(149110);
							eyp.Image = Resources.kademegreen;
						} else {
							fvp = LicenseGuard.StringTable.imt(19884);
							eyp.Image = Resources.kademegray;
						}
						if (StagePhaseColor(5, 1) == Color.DarkGreen) {
							fvq = LicenseGuard.StringTable.imt(149110);
							eyr.Image = Resources.kademegreen;
						} else {
							fvq = LicenseGuard.StringTable.imt(19884);
							eyr.Image = Resources.kademegray;
						}
						if (StagePhaseColor(5, 2) == Color.DarkGreen) {
							fvr = LicenseGuard.StringTable.imt(149110);
							eyo.Image = Resources.kademegreen;
						} else {
							fvr = LicenseGuard.StringTable.imt(19884);
							eyo.Image = Resources.kademegray;
						}
					}

					if (fpy >= 5) {
						ewc.Enabled = true;
						if (IsStageOk(AlartSonucu, 5)) {
							fhy.Image = Resources.greentick;
							fwv = fzn(3, 3, eyg.Size.Width - 2, eyg.Size.Height - 2, 5, Convert.ToString(StageValue(4)) + LicenseGuard.StringTable.imt(46272), fpb);
							fub = Convert.ToString(StageValue(4));
						} else {
							fwv = fzn(3, 3, eyg.Size.Width - 2, eyg.Size.Height - 2, 5, LicenseGuard.StringTable.imt(149040), fpb);
							fhy.Image = Resources.redtick;
							fub = LicenseGuard.StringTable.imt(76304);
						}
						if (StagePhaseColor(4, 0) == Color.DarkGreen) {
							fvm = LicenseGuard.StringTable.imt(149110);
							eyj.Image = Resources.kademegreen;
						} else {
							fvm = LicenseGuard.StringTable.imt(19884);
							eyj.Image = Resources.kademegray;
						}
						if (StagePhaseColor(4, 1) == Color.DarkGreen) {
							fvn = LicenseGuard.StringTable.imt(149110);
							eyl.Image = Resources.kademegreen;
						} else {
							fvn = LicenseGuard.StringTable.imt(19884);
							eyl.Image = Resources.kademegray;
						}
						if (StagePhaseColor(4, 2) == Color.DarkGreen) {
							fvo = LicenseGuard.StringTable.imt(149110);
							eyi.Image = Resources.kademegreen;
						} else {
							fvo = LicenseGuard.StringTable.imt(19884);
							eyi.Image = Resources.kademegray;
						}
					}

					if (fpy >= 4) {
						ewg.Enabled = true;
						if (IsStageOk(AlartSonucu, 4)) {
							fat.Image = Resources.greentick;
							fwv = fzn(3, 3, exw.Size.Width - 2, exw.Size.Height - 2, 5, Convert.ToString(StageValue(3)) + LicenseGuard.StringTable.imt(46272), fpa);
							fua = Convert.ToString(StageValue(3));
						} else {
							fwv = fzn(3, 3, exw.Size.Width - 2, exw.Size.Height - 2, 5, LicenseGuard.StringTable.imt(149040), fpa);
							fat.Image = Resources.redtick;
							fua = LicenseGuard.StringTable.imt(76304);
						}
						if (StagePhaseColor(3, 0) == Color.DarkGreen) {
							fvj = LicenseGuard.StringTable.imt(149110);
							exz.Image = Resources.kademegreen;
						} else {
							fvj = LicenseGuard.StringTable.imt(19884);
							exz.Image = Resources.kademegray;
						}
						if (StagePhaseColor(3, 1) == Color.DarkGreen) {
							fvk = LicenseGuard.StringTable.imt(149110);
							eyb.Image = Resources.kademegreen;
						} else {
							fvk = LicenseGuard.StringTable.imt(19884);
							eyb.Image = Resources.kademegray;
						}
						if (StagePhaseColor(3, 2) == Color.DarkGreen) {
							fvl = LicenseGuard.StringTable.imt(149110);
							exy.Image = Resources.kademegreen;
						} else {
							fvl = LicenseGuard.StringTable.imt(19884);
							exy.Image = Resources.kademegray;
						}
					}

					// Stages 1 to 3 have no guard and are filled for every count from 3 to 12.
					evw.Enabled = true;
					ewn.Enabled = true;
					ewk.Enabled = true;
					// The three unguarded stages call IsStageOk with 1, 2 and 3 and StageValue
					// with 0, 1 and 2. This keeps the same one-step offset as the guarded stages.
					if (IsStageOk(AlartSonucu, 1)) {
						fas.Image = Resources.greentick;
						fwv = fzn(3, 3, ewy.Size.Width - 2, ewy.Size.Height - 2, 5, Convert.ToString(StageValue(0)) + LicenseGuard.StringTable.imt(46272), fox);
						ftx = Convert.ToString(StageValue(0));
					} else {
						fwv = fzn(3, 3, ewy.Size.Width - 2, ewy.Size.Height - 2, 5, LicenseGuard.StringTable.imt(149040), fox);
						fas.Image = Resources.redtick;
						ftx = LicenseGuard.StringTable.imt(76304);
					}
					if (IsStageOk(AlartSonucu, 2)) {
						fav.Image = Resources.greentick;
						fwv = fzn(3, 3, exn.Size.Width - 2, exn.Size.Height - 2, 5, Convert.ToString(StageValue(1)) + LicenseGuard.StringTable.imt(46272), foy);
						fty = Convert.ToString(StageValue(1));
					} else {
						fwv = fzn(3, 3, exn.Size.Width - 2, exn.Size.Height - 2, 5, LicenseGuard.StringTable.imt(149040), foy);
						fav.Image = Resources.redtick;
						fty = LicenseGuard.StringTable.imt(76304);
					}
					if (IsStageOk(AlartSonucu, 3)) {
						fau.Image = Resources.greentick;
						fwv = fzn(3, 3, exo.Size.Width - 2, exo.Size.Height - 2, 5, Convert.ToString(StageValue(2)) + LicenseGuard.StringTable.imt(46272), foz);
						ftz = Convert.ToString(StageValue(2));
					} else {
						fwv = fzn(3, 3, exo.Size.Width - 2, exo.Size.Height - 2, 5, LicenseGuard.StringTable.imt(149040), foz);
						fau.Image = Resources.redtick;
						ftz = LicenseGuard.StringTable.imt(76304);
					}
					// Stages 1 to 3 use stageTable rows 0 to 2, each with three phase images and
					// three saved strings, fva through fvi.
					if (StagePhaseColor(0, 0) == Color.DarkGreen) {
						fva = LicenseGuard.StringTable.imt(149110);
						exf.Image = Resources.kademegreen;
					} else {
						fva = LicenseGuard.StringTable.imt(19884);
						exf.Image = Resources.kademegray;
					}
					if (StagePhaseColor(0, 1) == Color.DarkGreen) {
						fvb = LicenseGuard.StringTable.imt(149110);
						exa.Image = Resources.kademegreen;
					} else {
						fvb = LicenseGuard.StringTable.imt(19884);
						exa.Image = Resources.kademegray;
					}
					if (StagePhaseColor(0, 2) == Color.DarkGreen) {
						fvc = LicenseGuard.StringTable.imt(149110);
						ewz.Image = Resources.kademegreen;
					} else {
						fvc = LicenseGuard.StringTable.imt(19884);
						ewz.Image = Resources.kademegray;
					}
					if (StagePhaseColor(1, 0) == Color.DarkGreen) {
						fvd = LicenseGuard.StringTable.imt(149110);
						exh.Image = Resources.kademegreen;
					} else {
						fvd = LicenseGuard.StringTable.imt(19884);
						exh.Image = Resources.kademegray;
					}
					if (StagePhaseColor(1, 1) == Color.DarkGreen) {
						fve = LicenseGuard.StringTable.imt(149110);
						exj.Image = Resources.kademegreen;
					} else {
						fve = LicenseGuard.StringTable.imt(19884);
						exj.Image = Resources.kademegray;
					}
					if (StagePhaseColor(1, 2) == Color.DarkGreen) {
						fvf = LicenseGuard.StringTable.imt(149110);
						exg.Image = Resources.kademegreen;
					} else {
						fvf = LicenseGuard.StringTable.imt(19884);
						exg.Image = Resources.kademegray;
					}
					if (StagePhaseColor(2, 0) == Color.DarkGreen) {
						fvg = LicenseGuard.StringTable.imt(149110);
						exr.Image = Resources.kademegreen;
					} else {
						fvg = LicenseGuard.StringTable.imt(19884);
						exr.Image = Resources.kademegray;
					}
					if (StagePhaseColor(2, 1) == Color.DarkGreen) {
						fvh = LicenseGuard.StringTable.imt(149110);
						ext.Image = Resources.kademegreen;
					} else {
						fvh = LicenseGuard.StringTable.imt(19884);
						ext.Image = Resources.kademegray;
					}
					if (StagePhaseColor(2, 2) == Color.DarkGreen) {
						fvi = LicenseGuard.StringTable.imt(149110);
						exq.Image = Resources.kademegreen;
					} else {
						fvi = LicenseGuard.StringTable.imt(19884);
						exq.Image = Resources.kademegray;
					}
				}

				// Greying runs after filling and uses the reverse guards: fpy <= k disables stage
				// k + 1. With a count of 5, stages 6 to 11 are greyed here and stage 12 just
				// below. A count of 12 skips this block entirely, leaving all twelve rows as
				// filled above.
				if (fpy >= 3 && fpy <= 11) {
					if (fpy <= 3) {
						ewg.Enabled = false;
						exz.Image = Resources.kademegray;
						eyb.Image = Resources.kademegray;
						exy.Image = Resources.kademegray;
						fat.Image = Resources.capacitorgray;
					}

					// Greyed stages get the capacitorgray image in place of the tick, and their
					// three phase images all become kademegray.
					if (fpy <= 4) {
						ewc.Enabled = false;
						eyi.Image = Resources.kademegray;
						eyl.Image = Resources.kademegray;
						eyj.Image = Resources.kademegray;
						fhy.Image = Resources.capacitorgray;
					}

					if (fpy <= 5) {
						evy.Enabled = false;
						eyo.Image = Resources.kademegray;
						eyr.Image = Resources.kademegray;
						eyp.Image = Resources.kademegray;
						fhx.Image = Resources.capacitorgray;
					}

					if (fpy <= 6) {
						ewa.Enabled = false;
						eyw.Image = Resources.kademegray;
						eyz.Image = Resources.kademegray;
						eyx.Image = Resources.kademegray;
						fhw.Image = Resources.capacitorgray;
					}

					if (fpy <= 7) {
						ewe.Enabled = false;
						eze.Image = Resources.kademegray;
						ezh.Image = Resources.kademegray;
						ezf.Image = Resources.kademegray;
						fhv.Image = Resources.capacitorgray;
					}

					if (fpy <= 8) {
						ewi.Enabled = false;
						ezm.Image = Resources.kademegray;
						ezp.Image = Resources.kademegray;
						ezn.Image = Resources.kademegray;
						fhu.Image = Resources.capacitorgray;
					}

					if (fpy <= 9) {
						ewp.Enabled = false;
						ezs.Image = Resources.kademegray;
						ezv.Image = Resources.kademegray;
						ezt.Image = Resources.kademegray;
						fht.Image = Resources.capacitorgray;
					}

					if (fpy <= 10) {
						ewr.Enabled = false;
						ezy.Image = Resources.kademegray;
						fab.Image = Resources.kademegray;
						ezz.Image = Resources.kademegray;
						fhs.Image = Resources.capacitorgray;
					}

					// Stage 12 is greyed without a guard, because this block only runs for counts
					// up to 11.
					ewu.Enabled = false;
					fae.Image = Resources.kademegray;
					fah.Image = Resources.kademegray;
					faf.Image = Resources.kademegray;
					fhr.Image = Resources.capacitorgray;
				}

				// Output panel n takes its color from StageOutputColor(fqi, n), with n from 1 to
				// 12.
				evx.BackColor = StageOutputColor(fqi, 1);
				ewo.BackColor = StageOutputColor(fqi, 2);
				ewl.BackColor = StageOutputColor(fqi, 3);
				ewh.BackColor = StageOutputColor(fqi, 4);
				ewd.BackColor = StageOutputColor(fqi, 5);
				evz.BackColor = StageOutputColor(fqi, 6);
				ewb.BackColor = StageOutputColor(fqi, 7);
				ewf.BackColor = StageOutputColor(fqi, 8);
				ewj.BackColor = StageOutputColor(fqi, 9);
				ewq.BackColor = StageOutputColor(fqi, 10);
				ews.BackColor = StageOutputColor(fqi, 11);
				ewv.BackColor = StageOutputColor(fqi, 12);

				// The saved strings fti through ftt get entry 149110 when the panel color is Red
				// and entry 19884 otherwise. StageOutputColor is called a second time for each
				// comparison.
				if (StageOutputColor(fqi, 1) == Color.Red) {
					fti = LicenseGuard.StringTable.imt(149110);
				} else {
					fti = LicenseGuard.StringTable.imt(19884);
				}
				if (StageOutputColor(fqi, 2) == Color.Red) {
					ftj = LicenseGuard.StringTable.imt(149110);
				} else {
					ftj = LicenseGuard.StringTable.imt(19884);
				}
				if (StageOutputColor(fqi, 3) == Color.Red) {
					ftk = LicenseGuard.StringTable.imt(149110);
				} else {
					ftk = LicenseGuard.StringTable.imt(19884);
				}
				if (StageOutputColor(fqi, 4) == Color.Red) {
					ftl = LicenseGuard.StringTable.imt(149110);
				} else {
					ftl = LicenseGuard.StringTable.imt(19884);
				}
				if (StageOutputColor(fqi, 5) == Color.Red) {
					ftm = LicenseGuard.StringTable.imt(149110);
				} else {
					ftm = LicenseGuard.StringTable.imt(19884);
				}
				if (StageOutputColor(fqi, 6) == Color.Red) {
					ftn = LicenseGuard.StringTable.imt(149110);
				} else {
					ftn = LicenseGuard.StringTable.imt(19884);
				}
				if (StageOutputColor(fqi, 7) == Color.Red) {
					fto = LicenseGuard.StringTable.imt(149110);
				} else {
					fto = LicenseGuard.StringTable.imt(19884);
				}
				if (StageOutputColor(fqi, 8) == Color.Red) {
					ftp = LicenseGuard.StringTable.imt(149110);
				} else {
					ftp = LicenseGuard.StringTable.imt(19884);
				}
				if (StageOutputColor(fqi, 9) == Color.Red) {
					ftq = LicenseGuard.StringTable.imt(149110);
				} else {
					ftq = LicenseGuard.StringTable.imt(19884);
				}
				if (StageOutputColor(fqi, 10) == Color.Red) {
					ftr = LicenseGuard.StringTable.imt(149110);
				} else {
					ftr = LicenseGuard.StringTable.imt(19884);
				}
				if (StageOutputColor(fqi, 11) == Color.Red) {
					fts = LicenseGuard.StringTable.imt(149110);
				} else {
					fts = LicenseGuard.StringTable.imt(19884);
				}
				if (StageOutputColor(fqi, 12) == Color.Red) {
					ftt = LicenseGuard.StringTable.imt(149110);
				} else {
					ftt = LicenseGuard.StringTable.imt(19884);
				}
			}
		}
	}
}
