/*
 * Runs the solid-to-sheet-metal feature command. It creates its dialog window and manages a
 * floating on-screen window. It also keeps a callout manipulator's text in step with the corner
 * and rip choices in the UI. A visibility flag set by createOnScreenWnd and
 * setOnScreenWndVisibility decides whether setOnScreenWndPos moves and reshows the window, so
 * moves do not bring back a hidden window. updateManipulatorStrings acts only after
 * SetManipulatorCoupler has stored a CalloutManipulatorCoupler_c.
 */
using System.Runtime.InteropServices;
using CmdInterface;
using Controls;
using CouplingBase;
using SheetMetalUi;
using SheetMetalWPF;
using SolidCore;

namespace SheetMetalCoupling
{
	public class ConvertSolidCmdCoupler_c : FeatureCmdCoupler_c
	{
		private SolidToSheetMetalOnScreenWnd m_onScreenWin;

		private unsafe uoCalloutManipulator_c* m_actualManipulator;

		private IManipulatorCoupler m_manipCoupler;

		/// <summary>
		/// While false, setOnScreenWndPos neither moves nor shows the window.
		/// </summary>
		private bool iOnScreenWindowShown;

		private double m_LastX;

		private double m_LastY;

		private CoreWrapper_w m_LastWrapper;

		public override void InitWindow(ResourceCoupler_c resCplr)
		{
			base.Win = new SolidToSheetMetalDVE_c(base.Ui, resCplr);
		}

		public override void createOnScreenWnd(double x, double y, CoreWrapper_w wrapper)
		{
			m_onScreenWin = new SolidToSheetMetalOnScreenWnd(wrapper);
			m_LastWrapper = wrapper;
			iOnScreenWindowShown = true;
			// The flag was just set, so this moves and shows the new window and records the
			// position.
			setOnScreenWndPos(x, y);
		}

		public override void setOnScreenWndPos(double x, double y)
		{
			if (m_onScreenWin != null && iOnScreenWindowShown)
			{
				m_onScreenWin.Left = x;
				m_onScreenWin.Top = y;
				m_onScreenWin.Show();
				m_LastX = x;
				m_LastY = y;
			}
		}

		public override void destroyOnScreenWnd()
		{
			if (m_onScreenWin != null)
			{
				m_onScreenWin.Close();
				// Nulling the field turns later position and visibility calls into no-ops until a
				// new window is created.
				m_onScreenWin = null;
			}
		}

		public override void updateManipulatorStrings()
		{
			// Does nothing unless Module1.gc is false, the UI is a SolidToSheetMetalUi_c and the
			// stored coupler is a callout coupler.
			if (!Module1.gc && base.Ui is SolidToSheetMetalUi_c solidToSheetMetalUi_c && m_manipCoupler is CalloutManipulatorCoupler_c)
			{
				CoreWrapper_w coreWrapper_w = null;
				if (m_onScreenWin != null)
				{
					coreWrapper_w = m_onScreenWin.GetWrapper();
				}
				// An edge-rip wrapper whose RipType is 3 forces the default text even when an
				// on-screen corner option is checked.
				bool forceDefault = coreWrapper_w is SolidToSheetMetalRequest_c.BendRipMainPacket_c.EdgeRipWrapper_w { RipType: 3 };
				if ((!solidToSheetMetalUi_c.ButtCornerOSW.IsChecked && !solidToSheetMetalUi_c.OverlapCornerOSW.IsChecked && !solidToSheetMetalUi_c.UnderlapCornerOSW.IsChecked) || forceDefault)
				{
					string defaultText = solidToSheetMetalUi_c.FindStringResource("Default");
					((CalloutManipulatorCoupler_c)m_manipCoupler).ForceManipulatorStringChange(0, defaultText);
					// With Module1.rg set and an edge-rip wrapper, gap and ratio are reset from
					// the defaults, and RipType is taken from the main corner controls (butt 0,
					// overlap 1, underlap 2); if none is checked, RipType keeps its value.
					if (Module1.rg && coreWrapper_w is SolidToSheetMetalRequest_c.BendRipMainPacket_c.EdgeRipWrapper_w edgeRipWrapper_w)
					{
						edgeRipWrapper_w.Gap = solidToSheetMetalUi_c.DefaultRipGap.DoubleValue;
						edgeRipWrapper_w.RipOverlapRatio = solidToSheetMetalUi_c.DefaultRipOverlapRatio.DoubleValue;
						if (solidToSheetMetalUi_c.ButtCorner.IsChecked)
						{
							edgeRipWrapper_w.RipType = 0;
						}
						else if (solidToSheetMetalUi_c.OverlapCorner.IsChecked)
						{
							edgeRipWrapper_w.RipType = 1;
						}
						else if (solidToSheetMetalUi_c.UnderlapCorner.IsChecked)
						{
							edgeRipWrapper_w.RipType = 2;
						}
					}
				}
				else
				{
					string cornerLabel = null;
					if (solidToSheetMetalUi_c.ButtCornerOSW.IsChecked)
					{
						cornerLabel = solidToSheetMetalUi_c.FindStringResource("SheetMetalUi.ButtCorner");
					}
					else if (solidToSheetMetalUi_c.OverlapCornerOSW.IsChecked)
					{
						cornerLabel = solidToSheetMetalUi_c.FindStringResource("SheetMetalUi.OverlapCorner");
					}
					else if (solidToSheetMetalUi_c.UnderlapCornerOSW.IsChecked)
					{
						cornerLabel = solidToSheetMetalUi_c.FindStringResource("SheetMetalUi.UnderlapCorner");
					}
					string ratio = solidToSheetMetalUi_c.RipOverlapRatioOSW.Value;
					string gap = solidToSheetMetalUi_c.RipGapOSW.Value;
					string separator = solidToSheetMetalUi_c.FindStringResource("SheetMetalUi.RipSeparator");
					string paddedSeparator = " " + separator + " ";
					// Gap comes before ratio. Example: if the resources give "Butt" and "|", with
					// gap "0.5" and ratio "0.2", the text is "Butt | 0.5 | 0.2".
					string calloutText = cornerLabel + paddedSeparator + gap + paddedSeparator + ratio;
					((CalloutManipulatorCoupler_c)m_manipCoupler).ForceManipulatorStringChange(0, calloutText);
				}
			}
		}

		public override void setOnScreenWndVisibility([MarshalAs(UnmanagedType.U1)] bool visible)
		{
			if (m_onScreenWin != null)
			{
				if (visible)
				{
					m_onScreenWin.Show();
				}
				else
				{
					m_onScreenWin.Hide();
				}
				// The flag is recorded only when a window exists, so it stays unchanged with no
				// window.
				iOnScreenWindowShown = visible;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool IsConvertSolidCmdCoupler()
		{
			return true;
		}

		public override void SetManipulatorCoupler(IManipulatorCoupler manipCoupler)
		{
			m_manipCoupler = manipCoupler;
		}
	}
}
