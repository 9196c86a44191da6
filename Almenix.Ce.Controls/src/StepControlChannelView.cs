/*
 * Draws a channel readout panel for a step controller: a title strip with A1 and A2 boxes and the
 * unit, a large value in a percentage-placed region, and optional AT and PRG badges along the
 * bottom. OnPaint hands the control's Graphics to PaintChannelView, which composes the whole
 * picture in an off-screen bitmap and copies it to the screen in one DrawImage call. When no
 * channel is linked, PaintChannelView builds a sample channel, fills its coil and register tables
 * through TemporaryInitializeChannel, and then sets a few register values. Layout is derived from
 * ValueOffsetsPercentage scaled by the control's size, and every property setter requests a
 * repaint.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Almenix.Opr.Instrumentation;

namespace Almenix.Ce.Controls
{
	/// <summary>
	/// Panel built on ChannelDisplayPanel, whose members (LinkedChannel, Title, fonts, colours,
	/// BorderStatus, Alarm1Enabled, Alarm2Enabled, DrawIntoRegion) supply most of what the paint
	/// code reads; this class adds layout and colour properties and its own painting.
	/// </summary>
	public class StepControlChannelView : ChannelDisplayPanel
	{
		/// <summary>
		/// Passed to DrawIntoRegion as the fit argument for the value region alone; the title and
		/// unit regions always pass false. The setter repaints even when the value is unchanged.
		/// </summary>
		public bool FitTextToControl
		{
			get
			{
				return _fitTextToControl;
			}
			set
			{
				_fitTextToControl = value;
				Invalidate();
			}
		}

		public ItemAlignment TextAlignment
		{
			get
			{
				return _textAlignment;
			}
			set
			{
				_textAlignment = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Alignment used for the title text inside the strip to the right of the alarm boxes; the
		/// setter repaints on every assignment.
		/// </summary>
		public ItemAlignment TitleAlignment
		{
			get
			{
				return _titleAlignment;
			}
			set
			{
				_titleAlignment = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Colour used to clear the whole off-screen bitmap and as the background of the value, AT
		/// and PRG regions. Any part of the control that no region covers shows this colour. The
		/// setter repaints only when the colour actually changes.
		/// </summary>
		public Color ValueBackColor
		{
			get
			{
				return _valueBackColor;
			}
			set
			{
				if (_valueBackColor != value)
				{
					_valueBackColor = value;
					// Repaint is requested through InvokeEx rather than a direct Invalidate call.
					this.InvokeEx(x => x.Invalidate());
				}
			}
		}

		/// <summary>
		/// Background for the title strip, the unit region and the filler area under the A1 and A2
		/// boxes; changing it repaints only when the value differs.
		/// </summary>
		public Color TitleBackColor
		{
			get
			{
				return _titleBackColor;
			}
			set
			{
				if (_titleBackColor != value)
				{
					_titleBackColor = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Rectangle whose four fields are read as percentages, not pixels: Left and Width scale
		/// the control's Width, Top and Height scale its Height. Top also sets the height of the
		/// title strip and of the bottom badges. With the default (40, 20, 40, 50) on a 200 by 100
		/// control, the value region is x 80, y 20, 80 wide and 50 high. Integer division
		/// truncates, so 33 percent of 100 pixels gives 33.
		/// </summary>
		public Rectangle ValueOffsetsPercentage
		{
			get
			{
				return _valueOffsetsPercentage;
			}
			set
			{
				if (_valueOffsetsPercentage != value)
				{
					_valueOffsetsPercentage = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// String held on the control; an assignment that differs by ordinal string equality stores
		/// it and requests a repaint through InvokeEx.
		/// </summary>
		public string TotalizerValue
		{
			get
			{
				return _totalizerValue;
			}
			set
			{
				if (_totalizerValue != value)
				{
					_totalizerValue = value;
					this.InvokeEx(x => x.Invalidate());
				}
			}
		}

		/// <summary>
		/// Left empty so the base class does not erase the background before each paint.
		/// PaintChannelView clears its own bitmap and draws it at 0,0 over the full control size,
		/// so the screen goes from one finished frame to the next.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			
		}

		/// <summary>
		/// Rebuilds the channel's coil and register tables into a fixed layout: ten coils keyed 0
		/// to 9 and 51 registers keyed 0 to 50, with each key equal to the entry's Address. A null
		/// channel throws ArgumentNullException before anything is touched. Existing dictionaries
		/// are cleared and refilled rather than replaced, so every holder of the same dictionary
		/// reference sees the new contents. Because Clear runs before the Adds, calling this twice
		/// on one channel does not hit duplicate-key exceptions.
		/// </summary>
		public void TemporaryInitializeChannel(Channel channel)
		{
			if (channel == null)
			{
				throw new ArgumentNullException("channel");
			}
			if (channel.CoilList != null)
			{
				channel.CoilList.Clear();
			}
			else
			{
				channel.CoilList = new Dictionary<byte, Coil>();
			}
			// Coil 0 is described as the auto tune status; the paint code separately tests
			// RawCoils at index 0 to decide whether to draw the AT badge.
			channel.CoilList.Add(0, new Coil	// Auto tune status coil
			{
				Address = 0,
				CanRead = true,
				CanWrite = true,
				Channel = channel,
				Description = "Auto tune status coil",
				FlushRequired = false,
				Name = "ATC",
				UpdateRequired = false
			});
			// Coil names repeat across entries (ATC for keys 0 to 3, ERRSTAT for keys 4 to 8), so
			// a coil has to be found by its byte key, not by Name.
			channel.CoilList.Add(1, new Coil
			{
				Address = 1,
				CanRead = true,
				CanWrite = true,
				Channel = channel,
				Description = "Relay-1",
				FlushRequired = false,
				Name = "ATC",
				UpdateRequired = false
			});
			channel.CoilList.Add(2, new Coil
			{
				Address = 2,
				CanRead = true,
				CanWrite = true,
				Channel = channel,
				Description = "Relay-2",
				FlushRequired = false,
				Name = "ATC",
				UpdateRequired = false
			});
			channel.CoilList.Add(3, new Coil
			{
				Address = 3,
				CanRead = true,
				CanWrite = true,
				Channel = channel,
				Description = "Relay-3",
				FlushRequired = false,
				Name = "ATC",
				UpdateRequired = false
			});
			channel.CoilList.Add(4, new Coil
			{
				Address = 4,
				CanRead = true,
				CanWrite = true,
				Channel = channel,
				Description = "Relay-4",
				FlushRequired = false,
				Name = "ERRSTAT",
				UpdateRequired = false
			});
			channel.CoilList.Add(5, new Coil
			{
				Address = 5,
				CanRead = true,
				CanWrite = true,
				Channel = channel,
				Description = "Error-1",
				FlushRequired = false,
				Name = "ERRSTAT",
				UpdateRequired = false
			});
			channel.CoilList.Add(6, new Coil
			{
				Address = 6,
				CanRead = true,
				CanWrite = true,
				Channel = channel,
				Description = "Error-2",
				FlushRequired = false,
				Name = "ERRSTAT",
				UpdateRequired = false
			});
			channel.CoilList.Add(7, new Coil
			{
				Address = 7,
				CanRead = true,
				CanWrite = true,
				Channel = channel,
				Description = "Error-3",
				FlushRequired = false,
				Name = "ERRSTAT",
				UpdateRequired = false
			});
			channel.CoilList.Add(8, new Coil
			{
				Address = 8,
				CanRead = true,
				CanWrite = true,
				Channel = channel,
				Description = "Error",
				FlushRequired = false,
				Name = "ERRSTAT",
				UpdateRequired = false
			});
			// Coil 9 is described as the program status; the paint code tests RawCoils at index 9,
			// guarded by a length check above 9, before drawing the PRG badge.
			channel.CoilList.Add(9, new Coil
			{
				Address = 9,
				CanRead = true,
				CanWrite = true,
				Channel = channel,
				Description = "Step Control Program Status",
				FlushRequired = false,
				Name = "PRG_STAT",
				UpdateRequired = false
			});

			// Handled the same way as the coil table: cleared when present so the fixed keys below
			// can be added without collisions, created when null.
			if (channel.RegisterList != null)
			{
				channel.RegisterList.Clear();
			}
			else
			{
				channel.RegisterList = new Dictionary<byte, Register>();
			}
			// Every register below carries DecimalPointRegisterAddress 2, the key of the SDP
			// entry, alongside its own IsFixedDecimalPoint flag and DecimalPoint value. The
			// ApplicationLogicType set here is a separate field from CanRead and CanWrite, which
			// the loop at the end sets for all entries.
			channel.RegisterList.Add(0, new Register
			{
				Address = 0,
				Channel = channel,
				Name = "DP1",
				Minimum = 0,
				Maximum = 3,
				ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
				IsFixedDecimalPoint = true,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			// PV accepts 0 to 32767 and is not fixed-point; the sample channel in PaintChannelView
			// sets it to 888.
			channel.RegisterList.Add(1, new Register
			{
				Address = 1,
				Channel = channel,
				Name = "PV",
				Minimum = 0,
				Maximum = 32767,
				ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
				IsFixedDecimalPoint = false,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			// SDP, range 0 to 3, is the register the others point to through
			// DecimalPointRegisterAddress; the sample channel sets it to 1.
			channel.RegisterList.Add(2, new Register
			{
				Address = 2,
				Channel = channel,
				Name = "SDP",
				Minimum = 0,
				Maximum = 3,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = true,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(3, new Register
			{
				Address = 3,
				Channel = channel,
				Name = "S1T",
				Minimum = 0,
				Maximum = 15,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = true,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			// S1LL and S1HL at keys 4 and 5 both allow -32000 to 32000; the sample channel sets
			// them to 0 and 800.
			channel.RegisterList.Add(4, new Register
			{
				Address = 4,
				Channel = channel,
				Name = "S1LL",
				Minimum = -32000,
				Maximum = 32000,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = false,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(5, new Register
			{
				Address = 5,
				Channel = channel,
				Name = "S1HL",
				Minimum = -32000,
				Maximum = 32000,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = false,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(6, new Register
			{
				Address = 6,
				Channel = channel,
				Name = "TSV",
				Minimum = -1000,
				Maximum = 1000,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = false,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			// FTC is fixed-point with DecimalPoint 1 and a raw range of 1 to 100.
			channel.RegisterList.Add(7, new Register
			{
				Address = 7,
				Channel = channel,
				Name = "FTC",
				Minimum = 1,
				Maximum = 100,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = true,
				DecimalPoint = 1,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(8, new Register
			{
				Address = 8,
				Channel = channel,
				Name = "S1BL",
				Minimum = 0,
				Maximum = 1,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = true,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(9, new Register
			{
				Address = 9,
				Channel = channel,
				Name = "HU",
				Minimum = 0,
				Maximum = 1,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = true,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			// CSP starts with Value 1. The entries at keys 14 to 17 and 40 also start at 1, which
			// equals their Minimum of 1; all other registers keep whatever default Register gives
			// Value.
			channel.RegisterList.Add(10, new Register
			{
				Address = 10,
				Channel = channel,
				Name = "CSP",
				Minimum = -32000,
				Maximum = 32000,
				Value = 1,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = false,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(11, new Register
			{
				Address = 11,
				Channel = channel,
				Name = "SET1",
				Minimum = -32000,
				Maximum = 32000,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = false,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(12, new Register
			{
				Address = 12,
				Channel = channel,
				Name = "SET2",
				Minimum = -32000,
				Maximum = 32000,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = false,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(13, new Register
			{
				Address = 13,
				Channel = channel,
				Name = "SET3",
				Minimum = -32000,
				Maximum = 32000,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = false,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(14, new Register
			{
				Address = 14,
				Channel = channel,
				Name = "HYS",
				Minimum = 1,
				Maximum = 1000,
				Value = 1,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = false,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(15, new Register
			{
				Address = 15,
				Channel = channel,
				Name = "HYS1",
				Minimum = 1,
				Maximum = 1000,
				Value = 1,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = false,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(16, new Register
			{
				Address = 16,
				Channel = channel,
				Name = "HYS2",
				Minimum = 1,
				Maximum = 1000,
				Value = 1,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = false,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(17, new Register
			{
				Address = 17,
				Channel = channel,
				Name = "HYS3",
				Minimum = 1,
				Maximum = 1000,
				Value = 1,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = false,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(18, new Register
			{
				Address = 18,
				Channel = channel,
				Name = "R1F",
				Minimum = 0,
				Maximum = 10,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = true,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(19, new Register
			{
				Address = 19,
				Channel = channel,
				Name = "R1T",
				Minimum = 0,
				Maximum = 32000,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = true,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(20, new Register
			{
				Address = 20,
				Channel = channel,
				Name = "R2F",
				Minimum = 0,
				Maximum = 10,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = true,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(21, new Register
			{
				Address = 21,
				Channel = channel,
				Name = "R2T",
				Minimum = 0,
				Maximum = 32000,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = true,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(22, new Register
			{
				Address = 22,
				Channel = channel,
				Name = "R3F",
				Minimum = 0,
				Maximum = 15,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = true,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(23, new Register
			{
				Address = 23,
				Channel = channel,
				Name = "R3T",
				Minimum = 0,
				Maximum = 32000,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = true,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(24, new Register
			{
				Address = 24,
				Channel = channel,
				Name = "SPLL",
				Minimum = -32000,
				Maximum = 32000,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = false,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(25, new Register
			{
				Address = 25,
				Channel = channel,
				Name = "SPHL",
				Minimum = -32000,
				Maximum = 32000,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = false,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(26, new Register
			{
				Address = 26,
				Channel = channel,
				Name = "O1F",
				Minimum = 0,
				Maximum = 4,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = true,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(27, new Register
			{
				Address = 27,
				Channel = channel,
				Name = "O1T",
				Minimum = 0,
				Maximum = 7,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = true,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(28, new Register
			{
				Address = 28,
				Channel = channel,
				Name = "O1LL",
				Minimum = -32000,
				Maximum = 32000,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = false,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(29, new Register
			{
				Address = 29,
				Channel = channel,
				Name = "O1HL",
				Minimum = -32000,
				Maximum = 32000,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = false,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(30, new Register
			{
				Address = 30,
				Channel = channel,
				Name = "SPRR",
				Minimum = 0,
				Maximum = 32000,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = false,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(31, new Register
			{
				Address = 31,
				Channel = channel,
				Name = "CF",
				Minimum = 0,
				Maximum = 1,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = true,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(32, new Register
			{
				Address = 32,
				Channel = channel,
				Name = "POPB",
				Minimum = 0,
				Maximum = 32000,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = false,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(33, new Register
			{
				Address = 33,
				Channel = channel,
				Name = "NOPB",
				Minimum = 0,
				Maximum = 32000,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = false,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(34, new Register
			{
				Address = 34,
				Channel = channel,
				Name = "IT",
				Minimum = 0,
				Maximum = 6000,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = true,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			// DT, SCP, COLL and COHL at keys 35 to 38 are the remaining fixed-point entries with
			// DecimalPoint 1; the rest of the fixed-point registers use 0.
			channel.RegisterList.Add(35, new Register
			{
				Address = 35,
				Channel = channel,
				Name = "DT",
				Minimum = 0,
				Maximum = 32000,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = true,
				DecimalPoint = 1,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(36, new Register
			{
				Address = 36,
				Channel = channel,
				Name = "SCP",
				Minimum = 0,
				Maximum = 600,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = true,
				DecimalPoint = 1,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(37, new Register
			{
				Address = 37,
				Channel = channel,
				Name = "COLL",
				Minimum = 0,
				Maximum = 1000,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = true,
				DecimalPoint = 1,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(38, new Register
			{
				Address = 38,
				Channel = channel,
				Name = "COHL",
				Minimum = 0,
				Maximum = 1000,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = true,
				DecimalPoint = 1,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(39, new Register
			{
				Address = 39,
				Channel = channel,
				Name = "ATSP",
				Minimum = -2000,
				Maximum = 9999,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = false,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(40, new Register
			{
				Address = 40,
				Channel = channel,
				Name = "ATHR",
				Minimum = 1,
				Maximum = 1000,
				Value = 1,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = false,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(41, new Register
			{
				Address = 41,
				Channel = channel,
				Name = "R1ACT",
				Minimum = 0,
				Maximum = 1,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = true,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(42, new Register
			{
				Address = 42,
				Channel = channel,
				Name = "R2ACT",
				Minimum = 0,
				Maximum = 1,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = true,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(43, new Register
			{
				Address = 43,
				Channel = channel,
				Name = "AKTIF",
				Minimum = 0,
				Maximum = 1,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = true,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(44, new Register
			{
				Address = 44,
				Channel = channel,
				Name = "TOT",
				Minimum = 0,
				Maximum = 2,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = true,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(45, new Register
			{
				Address = 45,
				Channel = channel,
				Name = "LIMIT",
				Minimum = 0,
				Maximum = 9999,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = true,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(46, new Register
			{
				Address = 46,
				Channel = channel,
				Name = "RESET",
				Minimum = 0,
				Maximum = 1,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = true,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(47, new Register
			{
				Address = 47,
				Channel = channel,
				Name = "DEBITPL1R",
				Minimum = 0,
				Maximum = 32000,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = true,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(48, new Register
			{
				Address = 48,
				Channel = channel,
				Name = "DEBITPL2R",
				Minimum = 0,
				Maximum = 32000,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = true,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(49, new Register
			{
				Address = 49,
				Channel = channel,
				Name = "EKRN2",
				Minimum = 0,
				Maximum = 1,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = true,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});
			channel.RegisterList.Add(50, new Register
			{
				Address = 50,
				Channel = channel,
				Name = "RELAYS",
				Minimum = 0,
				Maximum = 1,
				ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
				IsFixedDecimalPoint = true,
				DecimalPoint = 0,
				DecimalPointRegisterAddress = 2
			});

			// Runs after all 51 Adds so it reaches every register. It sets Holding type, CanRead,
			// CanWrite and UpdateRequired on each, overriding nothing else, so registers marked
			// ReadOnly in ApplicationLogicType still get CanWrite true. Coils are not touched here
			// and keep UpdateRequired false.
			foreach (KeyValuePair<byte, Register> reg in channel.RegisterList)
			{
				reg.Value.ModbusChannelType = ModbusChannelType.Holding;
				reg.Value.CanRead = true;
				reg.Value.CanWrite = true;
				reg.Value.UpdateRequired = true;
			}
		}

		/// <summary>
		/// Draws in a fixed order onto a bitmap the size of the control: background, title, value,
		/// unit, filler behind the alarms, A1, A2, the optional AT and PRG badges, then the border.
		/// Later regions paint over earlier ones, so reordering changes what shows. The pen,
		/// bitmap, buffer graphics and value font are disposed by using scopes when the method
		/// ends.
		/// </summary>
		private void PaintChannelView(Graphics graphics)
		{
			using (var borderPen = new Pen(BorderColor, BorderSize))
			{
				// GDI+ rejects a bitmap with zero width or height, so this line throws if the
				// control is painted while collapsed to zero size.
				using (var buffer = new Bitmap(Width, Height))
				{
					using Graphics gBuffer = Graphics.FromImage(buffer);
					// Fills the entire buffer first, so gaps between regions show ValueBackColor
					// rather than leftover pixels.
					gBuffer.Clear(ValueBackColor);

					// With no linked channel, a sample ST40SS channel is assigned to
					// LinkedChannel, so the null checks later in this method and on later paints
					// find a channel.
					if (LinkedChannel == null)
					{
						LinkedChannel = new Channel
						{
							Name = "CH1",
							ChannelSettings = new ChannelSettingsForStepControl(),
							Unit = "°C",
							Alarm1State = true,
							Alarm2State = false,
							ChannelStatus = ChannelStatus.Pv,
							Description = "Test Channel",
							AutoTuneActive = true,
							RegisterList = new Dictionary<byte, Opr.Instrumentation.Register>(),
							ChannelType = ChannelType.ST40SS
						};
						// Must run before the index assignments below: the RegisterList given
						// above starts empty, and indexing keys 4, 5, 2 or 1 before it is filled
						// would throw KeyNotFoundException. Values set earlier would also be lost,
						// because this call clears the dictionary.
						TemporaryInitializeChannel(LinkedChannel);
						LinkedChannel.RegisterList[4].Value = 0;
						LinkedChannel.RegisterList[5].Value = 800;
						LinkedChannel.RegisterList[2].Value = 1;
						LinkedChannel.RegisterList[1].Value = 888;
					}

					// ALARMS

					int alarmLocationCorrection = 0;
					// Height of the title strip, the Top percentage of the control height; with
					// Height 100 and Top 20 it is 20 pixels.
					int alarmHeight = Height * ValueOffsetsPercentage.Top / 100;
					// The X where the title starts, leaving room for the A1 and A2 boxes at the
					// left. With Height 100 and Top 20, alarmHeight is 20 and this is
					// 20 * 2 + 0 * 2 + 2 = 42.
					int titleLeft = alarmHeight * 2 + alarmLocationCorrection * 2 + 2;
					// Title text gets "(AT)" appended while AutoTuneActive is set. The region
					// starts at titleLeft but is the full control Width wide, so it runs past the
					// right edge, where the bitmap clips it; the unit drawn later sits over its
					// right end.
					DrawIntoRegion(gBuffer,
								   new Rectangle(titleLeft, 0, Width, alarmHeight),
								   false, TitleAlignment, TitleFont, TitleFont,
								   TitleColor, TitleBackColor, true,
								   Title + ((LinkedChannel != null && LinkedChannel.AutoTuneActive) ? "(AT)" : string.Empty));


					var channelSettings = LinkedChannel != null
											  ? LinkedChannel.ChannelSettings as ChannelSettingsForStepControl
											  : new ChannelSettingsForStepControl();

					// VALUE
					int valueLeft = Width * ValueOffsetsPercentage.Left / 100;
					// Pixel rectangle for the value, scaled from the percentage rectangle; on a
					// 300 by 120 control with the default percentages this is x 120, y 24, 120
					// wide and 60 high.
					int valueTop = Height * ValueOffsetsPercentage.Top / 100;
					int valueWidth = Width * ValueOffsetsPercentage.Width / 100;
					int valueHeight = Height * ValueOffsetsPercentage.Height / 100;

					using Font valueFont = new Font(ValueFont.Name, ValueFont.Size, ValueFont.Style);

					Rectangle valueRegion = new Rectangle(valueLeft, valueTop, valueWidth, valueHeight);
					// Value text is right-aligned and vertically centred, drawn with a font copied
					// from ValueFont and disposed at the end of this method; "ERR" is the text
					// used when no channel is linked.
					DrawIntoRegion(gBuffer, valueRegion, FitTextToControl, ItemAlignment.MiddleRight,
								   valueFont, valueFont, ValueForeColor, ValueBackColor, true,
								   LinkedChannel == null ? "ERR" : LinkedChannel.ValueStr);

					// UNIT
					// calc sizes for unit region
					int unitWidth = (int)gBuffer.MeasureString(ChannelUnit, UnitFont).Width;
					// Unit is placed flush right with a 10-pixel margin, using the measured width
					// truncated to whole pixels. The top of 3 and the height reduced by 6 inset it
					// 3 pixels top and bottom inside the title strip, so a 20-pixel strip gives a
					// 14-pixel-high unit region.
					int unitLeft = Width - unitWidth - 10;
					int unitTop = 3;
					int unitHeight = Height * ValueOffsetsPercentage.Top / 100 - 6;
					DrawIntoRegion(gBuffer, new Rectangle(unitLeft, unitTop, unitWidth, unitHeight), false,
								   ItemAlignment.MiddleRight,
								   UnitFont, UnitFont, TitleColor, TitleBackColor, true, ChannelUnit);

					// ALARM AND AT
					int alarmHeightWithCorrection = alarmHeight - alarmLocationCorrection * 2;
					// With alarmLocationCorrection at 0 the A1 and A2 boxes are squares of side
					// alarmHeight at the top left. For a 20-pixel strip, A1 covers x 0 to 19 and
					// A2 starts at x 21, leaving a 1-pixel gap.
					string alarmText = "A1";
					int alarmWidth = alarmHeightWithCorrection;
					int alarmLeft = alarmLocationCorrection;
					int alarmTop = alarmLocationCorrection;
					// Fills the area left of the title, from x 0 to titleLeft, with
					// TitleBackColor and no text, before the A1 and A2 boxes are drawn over it.
					DrawIntoRegion(gBuffer,
								   new Rectangle(0, 0, titleLeft, alarmHeight), false,
								   ItemAlignment.MiddleCenter,
								   AlarmFont, AlarmFont, TitleBackColor, TitleBackColor, true, string.Empty);
					// A1 shows red while Alarm1Enabled is true and light gray otherwise, always
					// with black text.
					DrawIntoRegion(gBuffer,
								   new Rectangle(alarmLeft, alarmTop, alarmWidth, alarmHeightWithCorrection),
								   false, ItemAlignment.MiddleCenter,
								   AlarmFont, AlarmFont, Color.Black, Alarm1Enabled ? Color.Red : Color.LightGray, true, alarmText);
					alarmText = "A2";
					// Moves right by one box width plus 1 pixel; with a 20-pixel box A2 starts at
					// x 21.
					alarmLeft = alarmLocationCorrection + alarmWidth + alarmLocationCorrection + 1;
					alarmWidth = alarmHeightWithCorrection;
					DrawIntoRegion(gBuffer,
								   new Rectangle(alarmLeft, alarmTop, alarmWidth, alarmHeightWithCorrection),
								   false, ItemAlignment.MiddleCenter,
								   AlarmFont, AlarmFont, Color.Black, Alarm2Enabled ? Color.Red : Color.LightGray, true, alarmText);
					// AT badge at the bottom left, shown when the channel has at least one raw
					// coil and the first is set. The short-circuit order checks LinkedChannel and
					// RawCoils for null and the length before indexing, which prevents a null or
					// index exception. Its top is the control height minus the strip height plus
					// 4: with Height 100 and Top 20 that is y 84, with a 20 by 20 box.
					if (LinkedChannel != null && LinkedChannel.RawCoils != null && LinkedChannel.RawCoils.Length > 0 && LinkedChannel.RawCoils[0])
					{
						alarmLeft = alarmLocationCorrection;
						alarmTop = Height - Height * ValueOffsetsPercentage.Top / 100 + 4;
						alarmWidth = Height * ValueOffsetsPercentage.Top / 100;
						alarmHeight = Height * ValueOffsetsPercentage.Top / 100;
						DrawIntoRegion(gBuffer,
									   new Rectangle(alarmLeft, alarmTop, alarmWidth, alarmHeight),
									   true, ItemAlignment.MiddleCenter,
									   AlarmFont, AlarmFont, ValueForeColor, ValueBackColor, true, "AT");
					}

					// PROGRAM
					if (LinkedChannel != null && LinkedChannel.RawCoils != null && LinkedChannel.RawCoils.Length > 9 && LinkedChannel.RawCoils[9])
					{
						// Builds the badge text from the channel's current step and total step
						// count, for example step 3 of 8 gives "PRG [3/8]". The text is measured
						// in AlarmFont so the region's left edge places the text flush against the
						// right side of the control.
						int totalSteps = LinkedChannel.GetTotalStepCount();
						int currentStep = LinkedChannel.GetCurrentStep();
						string programText = "PRG [" + currentStep + "/" + totalSteps + "]";
						int programTextWidth = (int)gBuffer.MeasureString(programText, AlarmFont).Width;
						alarmLeft = Width - programTextWidth - alarmLocationCorrection;
						alarmTop = Height - Height * ValueOffsetsPercentage.Top / 100 + 4;
						// The region is as wide as the strip is high, not as wide as the measured
						// text, and true is passed as the fit argument to DrawIntoRegion.
						alarmWidth = Height * ValueOffsetsPercentage.Top / 100;
						alarmHeight = Height * ValueOffsetsPercentage.Top / 100;
						DrawIntoRegion(gBuffer,
									   new Rectangle(alarmLeft, alarmTop, alarmWidth, alarmHeight),
									   true, ItemAlignment.MiddleCenter,
									   AlarmFont, AlarmFont, ValueForeColor, ValueBackColor, true, programText);
					}

					// Drawn last so the border lines sit above every region; the finished buffer
					// is then copied to the screen in one call.
					PrintBorder(gBuffer, BorderStatus, borderPen);
					graphics.DrawImage(buffer, 0, 0);
				}
			}
		}

		/// <summary>
		/// Draws a bottom line when borderStatus.Bottom is 1 and a right line when Right is 1; any
		/// other value, and the Left and Top sides, draw nothing. Lines run 2 pixels in from the
		/// bottom and right edges, so a 100-pixel-high control gets its bottom line at y 98.
		/// </summary>
		private void PrintBorder(Graphics gr, Padding borderStatus, Pen borderPen)
		{
			if (borderStatus == null)
			{
				return;
			}
			if (borderStatus.Bottom == 1)
			{
				gr.DrawLine(borderPen,
							0,
							ClientRectangle.Height - 2,
							ClientRectangle.Width,
							ClientRectangle.Height - 2);
			}
			if (borderStatus.Right == 1)
			{
				gr.DrawLine(borderPen,
							ClientRectangle.Width - 2,
							0,
							ClientRectangle.Width - 2,
							ClientRectangle.Height);
			}
		}

		/// <summary>
		/// All painting goes through PaintChannelView with the Graphics supplied for this paint.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			PaintChannelView(e.Graphics);
		}


		/// <summary>
		/// Backing fields with their defaults: no text fitting, centred text, left-aligned title,
		/// black value and title backgrounds, and an empty totalizer string.
		/// </summary>
		private bool _fitTextToControl = false;
		private ItemAlignment _textAlignment = ItemAlignment.MiddleCenter;
		private ItemAlignment _titleAlignment = ItemAlignment.MiddleLeft;
		private Color _valueBackColor = Color.Black;
		private Color _titleBackColor = Color.Black;
		/// <summary>
		/// Default percentage rectangle: value starts 40 percent across and 20 percent down, spans
		/// 40 percent of the width and 50 percent of the height; the 20 also makes the title strip
		/// 20 percent of the control's height.
		/// </summary>
		private Rectangle _valueOffsetsPercentage = new Rectangle(40, 20, 40, 50);
		private string _totalizerValue = string.Empty;
	}
}
