/*
 * Renders one analog instrument channel as a custom-painted WinForms panel. A title strip on top
 * holds the alarm lamps and unit labels, the process value sits below in a region set by
 * percentages, and a totalizer value can optionally share that region. Each paint goes from
 * OnPaint into PaintChannelView, which builds the whole frame on an off-screen bitmap through the
 * DrawIntoRegion wrapper and copies it to the screen in one step. OnPaintBackground is left empty,
 * so the control is not erased first. TemporaryInitializeChannel fills a Channel with a fixed coil
 * and register map, and PaintChannelView relies on that map for key 43; when no channel is linked,
 * it builds a sample channel through the same method.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Diagnostics;
using System.ComponentModel;
using Almenix.Opr.Instrumentation;

#endregion

namespace Almenix.Ce.Controls
{
	/// <summary>
	/// Displays LinkedChannel using fonts, colors, Title, ChannelUnit, alarm flags and border
	/// settings that are read here but not declared in this class, so they come from
	/// ChannelDisplayPanel.
	/// </summary>
	public class AnalogChannelView : ChannelDisplayPanel
	{
		public AnalogChannelView() : base()
		{
		}

		/// <summary>
		/// Passed only to the drawing of the main value; the totalizer text is always drawn with
		/// fitting turned on, whatever this flag holds.
		/// </summary>
		public bool FitTextToControl
		{
			get { return _fitTextToControl; }
			set {
				_fitTextToControl = value;
				Invalidate();
			}
		}		
		private bool _fitTextToControl = false;

		public ItemAlignment TextAlignment
		{
			get { return _textAlignment; }
			set {
				_textAlignment = value;
				Invalidate();
			}
		}
		private ItemAlignment _textAlignment = ItemAlignment.MiddleCenter;

		/// <summary>
		/// Alignment of the title text within the title strip; the value, totalizer and unit labels
		/// are drawn with MiddleRight instead.
		/// </summary>
		public ItemAlignment TitleAlignment
		{
			get { return _titleAlignment; }
			set {
				_titleAlignment = value;
				Invalidate();
			}
		}
		private ItemAlignment _titleAlignment = ItemAlignment.MiddleLeft;

		/// <summary>
		/// Fills the whole back buffer before anything is drawn, and is also the background of the
		/// value, totalizer and AT marker regions. Assigning the current color returns early, so no
		/// repaint is requested.
		/// </summary>
		public Color ValueBackColor
		{
			get { return _valueBackColor; }
			set {
				if (_valueBackColor == value) {
					return;
				}
				_valueBackColor = value;
				// Unlike TitleBackColor, this repaint request goes through InvokeEx, with the
				// control passed into the lambda as x.
				this.InvokeEx(x => {
					x.Invalidate();
				});
			}
		}
		private Color _valueBackColor = Color.Black;

		/// <summary>
		/// Background behind the title text and the unit labels in the top strip.
		/// </summary>
		public Color TitleBackColor
		{
			get { return _titleBackColor; }
			set {
				if (_titleBackColor == value) {
					return;
				}
				_titleBackColor = value;
				Invalidate();
			}
		}
		private Color _titleBackColor = Color.Black;

		/// <summary>
		/// Each field is a percentage, not pixels. X and Width scale the control's width, while Y
		/// and Height scale its height. Y also sets the title strip height, because the value
		/// region starts right below that strip.
		/// </summary>
		public Rectangle ValueOffsetsPercentage
		{
			get { return _valueOffsetsPercentage; }
			set {
				if (_valueOffsetsPercentage == value) {
					return;
				}
				_valueOffsetsPercentage = value;
				Invalidate();
			}
		}
		/// <summary>
		/// With the default (40, 20, 40, 50) on a 200×100 control, the value region is at x 80, y
		/// 20, 80 wide and 50 high, and the title strip is 20 pixels tall.
		/// </summary>
		private Rectangle _valueOffsetsPercentage = new Rectangle(40, 20, 40, 50);

		public string TotalizerValue
		{
			get { return _totalizerValue; }
			set {
				// String == compares by value, so assigning equal text returns without asking for
				// a repaint.
				if (_totalizerValue == value) {
					return;
				}
				_totalizerValue = value;
				this.InvokeEx(x => {
					x.Invalidate();
				});
			}
		}
		private string _totalizerValue = string.Empty;

		/// <summary>
		/// Prevents background from beeing drwn
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// don't erase background so that double buffering is working correctly ;)
		}

        /// <summary>
        /// This methods intializes channels which are not initialized by the system
        /// This method is a ugly because of all hardcoded stuff, but in order to keep
        /// things up and running and not cause any time delays, this is the sollution
        /// </summary>
        /// <param name="channel">Channel to initialize (must not be null of course)
        /// </param>
        public void TemporaryInitializeChannel(
			Channel channel)
        {
			// Checked before either dictionary is touched, so a null argument leaves nothing
			// partly built.
			if (channel is null) {
				throw new ArgumentNullException(nameof(channel));
			}

            // Clearing an existing dictionary keeps the same instance for any holder of it. It
            // also lets the method run again on the same channel, since Dictionary.Add throws
            // ArgumentException on a key that is already present.
            if (channel.CoilList != null) {
                channel.CoilList.Clear();
            } else {
                channel.CoilList = new Dictionary<byte, Coil>();
            }

            // Ten coils follow, keys 0 to 9. Each has Address equal to its key, can be read and
            // written, and starts with neither flush nor update required.
            channel.CoilList.Add(
				key: 0,
				value: new Coil {
					Address = 0,
					CanRead = true,
					CanWrite = true,
					Channel = channel,
					Description = "Auto tune status coil",
					FlushRequired = false,
					Name = "ATC",
					UpdateRequired = false
				});

            channel.CoilList.Add(
				key: 1, 
				value: new Coil {
					Address = 1,
					CanRead = true,
					CanWrite = true,
					Channel = channel,
					Description = "Relay-1",
					FlushRequired = false,
					Name = "ATC",
					UpdateRequired = false
				});

            channel.CoilList.Add(
				key: 2,
				value: new Coil {
					Address = 2,
					CanRead = true,
					CanWrite = true,
					Channel = channel,
					Description = "Relay-2",
					FlushRequired = false,
					Name = "ATC",
					UpdateRequired = false
				});

            channel.CoilList.Add(
				key: 3, 
				value: new Coil {
					Address = 3,
					CanRead = true,
					CanWrite = true,
					Channel = channel,
					Description = "Relay-3",
					FlushRequired = false,
					Name = "ATC",
					UpdateRequired = false
				});

            // Coils 4 to 8 share the name ERRSTAT and differ only in Address and Description, so
            // key or Address, not Name, tells them apart.
            channel.CoilList.Add(
				key: 4,
				value: new Coil {
					Address = 4,
					CanRead = true,
					CanWrite = true,
					Channel = channel,
					Description = "Relay-4",
					FlushRequired = false,
					Name = "ERRSTAT",
					UpdateRequired = false
				});

            channel.CoilList.Add(
				key: 5,
				value: new Coil {
					Address = 5,
					CanRead = true,
					CanWrite = true,
					Channel = channel,
					Description = "Error-1",
					FlushRequired = false,
					Name = "ERRSTAT",
					UpdateRequired = false
				});

            channel.CoilList.Add(
				key: 6,
				value: new Coil {
					Address = 6,
					CanRead = true,
					CanWrite = true,
					Channel = channel,
					Description = "Error-2",
					FlushRequired = false,
					Name = "ERRSTAT",
					UpdateRequired = false
				});

            channel.CoilList.Add(
				key: 7, 
				value: new Coil {
					Address = 7,
					CanRead = true,
					CanWrite = true,
					Channel = channel,
					Description = "Error-3",
					FlushRequired = false,
					Name = "ERRSTAT",
					UpdateRequired = false
				});

            channel.CoilList.Add(
				key: 8,
				value: new Coil {
					Address = 8,
					CanRead = true,
					CanWrite = true,
					Channel = channel,
					Description = "Error",
					FlushRequired = false,
					Name = "ERRSTAT",
					UpdateRequired = false
				});

            channel.CoilList.Add(
				key: 9,
				value: new Coil {
					Address = 9,
					CanRead = true,
					CanWrite = true,
					Channel = channel,
					Description = "Step Control Program Status",
					FlushRequired = false,
					Name = "PRG_STAT",
					UpdateRequired = false
				});

            // Same clear-or-create step as for the coils, so the register map is rebuilt from
            // nothing on every call.
            if (channel.RegisterList != null) {
                channel.RegisterList.Clear();
            } else {
                channel.RegisterList = new Dictionary<byte, Register>();
            }

            // Fifty-one registers follow, keys 0 to 50, each with Address equal to its key. Every
            // one has DecimalPointRegisterAddress 2, the address of the SDP entry added two steps
            // below. Minimum and Maximum give each entry's allowed range.
            channel.RegisterList.Add(
				key: 0,
				value: new Register {
					Address = 0,
					Channel = channel,
					Name = "DP1",
					Minimum = 0,
					Maximum = 3,
					ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
					IsFixedDecimalPoint = true,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            // Key 1 is the register that the sample channel in PaintChannelView sets to 888.
            channel.RegisterList.Add(
				key: 1,
				value: new Register {
					Address = 1,
					Channel = channel,
					Name = "PV",
					Minimum = 0,
					Maximum = 32767,
					ApplicationLogicType = RegisterApplicationLogicType.ReadOnly,
					IsFixedDecimalPoint = false,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            // Address 2 is the one every register's DecimalPointRegisterAddress names. The sample
            // channel in PaintChannelView writes its ChannelType, cast to short, into this entry.
            channel.RegisterList.Add(
				key: 2,
				value: new Register {
					Address = 2,
					Channel = channel,
					Name = "SDP",
					Minimum = 0,
					Maximum = 3,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = true,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 3,
				value: new Register {
					Address = 3,
					Channel = channel,
					Name = "S1T",
					Minimum = 0,
					Maximum = 15,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = true,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            // Keys 4 and 5 are the registers the sample channel sets to 0 and 800 after this
            // method returns.
            channel.RegisterList.Add(
				key: 4, 
				value: new Register {
					Address = 4,
					Channel = channel,
					Name = "S1LL",
					Minimum = -32000,
					Maximum = 32000,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = false,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 5,
				value: new Register {
					Address = 5,
					Channel = channel,
					Name = "S1HL",
					Minimum = -32000,
					Maximum = 32000,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = false,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 6, 
				value: new Register {
					Address = 6,
					Channel = channel,
					Name = "TSV",
					Minimum = -1000,
					Maximum = 1000,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = false,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            // One of five entries with a fixed DecimalPoint of 1; the others are DT, SCP, COLL and
            // COHL at keys 35 to 38.
            channel.RegisterList.Add(
				key: 7, 
				value: new Register {
					Address = 7,
					Channel = channel,
					Name = "FTC",
					Minimum = 1,
					Maximum = 100,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = true,
					DecimalPoint = 1,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 8,
				value: new Register {
					Address = 8,
					Channel = channel,
					Name = "S1BL",
					Minimum = 0,
					Maximum = 1,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = true,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 9, 
				value: new Register {
					Address = 9,
					Channel = channel,
					Name = "HU",
					Minimum = 0,
					Maximum = 1,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = true,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            // CSP, HYS to HYS3 and ATHR are the only entries created with an initial Value, always
            // 1. For HYS to HYS3 and ATHR this equals their Minimum.
            channel.RegisterList.Add(
				key: 10,
				value: new Register {
					Address = 10,
					Channel = channel,
					Name = "CSP",
					Minimum = -32000,
					Maximum = 32000,
					Value = 1,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = false,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 11, 
				value: new Register {
					Address = 11,
					Channel = channel,
					Name = "SET1",
					Minimum = -32000,
					Maximum = 32000,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = false,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 12,
				value: new Register {
					Address = 12,
					Channel = channel,
					Name = "SET2",
					Minimum = -32000,
					Maximum = 32000,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = false,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 13,
				value: new Register {
					Address = 13,
					Channel = channel,
					Name = "SET3",
					Minimum = -32000,
					Maximum = 32000,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = false,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 14,
				value: new Register {
					Address = 14,
					Channel = channel,
					Name = "HYS",
					Minimum = 1,
					Maximum = 1000,
					Value = 1,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = false,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 15,
				value: new Register {
					Address = 15,
					Channel = channel,
					Name = "HYS1",
					Minimum = 1,
					Maximum = 1000,
					Value = 1,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = false,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 16,
				value: new Register {
					Address = 16,
					Channel = channel,
					Name = "HYS2",
					Minimum = 1,
					Maximum = 1000,
					Value = 1,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = false,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 17, 
				value: new Register {
					Address = 17,
					Channel = channel,
					Name = "HYS3",
					Minimum = 1,
					Maximum = 1000,
					Value = 1,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = false,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 18, 
				value: new Register {
					Address = 18,
					Channel = channel,
					Name = "R1F",
					Minimum = 0,
					Maximum = 10,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = true,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 19, 
				value: new Register {
					Address = 19,
					Channel = channel,
					Name = "R1T",
					Minimum = 0,
					Maximum = 32000,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = true,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 20,
				value: new Register {
					Address = 20,
					Channel = channel,
					Name = "R2F",
					Minimum = 0,
					Maximum = 10,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = true,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 21,
				value: new Register {
					Address = 21,
					Channel = channel,
					Name = "R2T",
					Minimum = 0,
					Maximum = 32000,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = true,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 22,
				value: new Register {
					Address = 22,
					Channel = channel,
					Name = "R3F",
					Minimum = 0,
					Maximum = 15,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = true,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 23,
				value: new Register {
					Address = 23,
					Channel = channel,
					Name = "R3T",
					Minimum = 0,
					Maximum = 32000,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = true,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 24,
				value: new Register {
					Address = 24,
					Channel = channel,
					Name = "SPLL",
					Minimum = -32000,
					Maximum = 32000,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = false,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 25,
				value: new Register {
					Address = 25,
					Channel = channel,
					Name = "SPHL",
					Minimum = -32000,
					Maximum = 32000,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = false,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 26, 
				value: new Register {
					Address = 26,
					Channel = channel,
					Name = "O1F",
					Minimum = 0,
					Maximum = 4,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = true,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 27, 
				value: new Register {
					Address = 27,
					Channel = channel,
					Name = "O1T",
					Minimum = 0,
					Maximum = 7,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = true,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 28, 
				value: new Register {
					Address = 28,
					Channel = channel,
					Name = "O1LL",
					Minimum = -32000,
					Maximum = 32000,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = false,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 29,
				value: new Register {
					Address = 29,
					Channel = channel,
					Name = "O1HL",
					Minimum = -32000,
					Maximum = 32000,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = false,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 30, 
				value: new Register {
					Address = 30,
					Channel = channel,
					Name = "SPRR",
					Minimum = 0,
					Maximum = 32000,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = false,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 31,
				value: new Register {
					Address = 31,
					Channel = channel,
					Name = "CF",
					Minimum = 0,
					Maximum = 1,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = true,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 32,
				value: new Register {
					Address = 32,
					Channel = channel,
					Name = "POPB",
					Minimum = 0,
					Maximum = 32000,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = false,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 33,
				value: new Register {
					Address = 33,
					Channel = channel,
					Name = "NOPB",
					Minimum = 0,
					Maximum = 32000,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = false,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 34,
				value: new Register {
					Address = 34,
					Channel = channel,
					Name = "IT",
					Minimum = 0,
					Maximum = 6000,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = true,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 35,
				value: new Register {
					Address = 35,
					Channel = channel,
					Name = "DT",
					Minimum = 0,
					Maximum = 32000,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = true,
					DecimalPoint = 1,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 36,
				value: new Register {
					Address = 36,
					Channel = channel,
					Name = "SCP",
					Minimum = 0,
					Maximum = 600,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = true,
					DecimalPoint = 1,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 37,
				value: new Register {
					Address = 37,
					Channel = channel,
					Name = "COLL",
					Minimum = 0,
					Maximum = 1000,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = true,
					DecimalPoint = 1,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 38, 
				value: new Register {
					Address = 38,
					Channel = channel,
					Name = "COHL",
					Minimum = 0,
					Maximum = 1000,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = true,
					DecimalPoint = 1,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 39, 
				value: new Register {
					Address = 39,
					Channel = channel,
					Name = "ATSP",
					Minimum = -2000,
					Maximum = 9999,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = false,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 40, 
				value: new Register {
					Address = 40,
					Channel = channel,
					Name = "ATHR",
					Minimum = 1,
					Maximum = 1000,
					Value = 1,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = false,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 41, 
				value: new Register {
					Address = 41,
					Channel = channel,
					Name = "R1ACT",
					Minimum = 0,
					Maximum = 1,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = true,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 42, 
				value: new Register {
					Address = 42,
					Channel = channel,
					Name = "R2ACT",
					Minimum = 0,
					Maximum = 1,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = true,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            // Key 43 is the register PaintChannelView checks for Value 1 to decide whether a
            // totalizer is shown, so this entry has to stay at key 43.
            channel.RegisterList.Add(
				key: 43,
				value: new Register {
					Address = 43,
					Channel = channel,
					Name = "AKTIF",
					Minimum = 0,
					Maximum = 1,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = true,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 44, 
				value: new Register {
					Address = 44,
					Channel = channel,
					Name = "TOT",
					Minimum = 0,
					Maximum = 2,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = true,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 45,
				value: new Register {
					Address = 45,
					Channel = channel,
					Name = "LIMIT",
					Minimum = 0,
					Maximum = 9999,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = true,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 46,
				value: new Register {
					Address = 46,
					Channel = channel,
					Name = "RESET",
					Minimum = 0,
					Maximum = 1,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = true,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 47,
				value: new Register {
					Address = 47,
					Channel = channel,
					Name = "DEBITPL1R",
					Minimum = 0,
					Maximum = 32000,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = true,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 48,
				value: new Register {
					Address = 48,
					Channel = channel,
					Name = "DEBITPL2R",
					Minimum = 0,
					Maximum = 32000,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = true,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 49, 
				value: new Register {
					Address = 49,
					Channel = channel,
					Name = "EKRN2",
					Minimum = 0,
					Maximum = 1,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = true,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            channel.RegisterList.Add(
				key: 50, 
				value: new Register {
					Address = 50,
					Channel = channel,
					Name = "RELAYS",
					Minimum = 0,
					Maximum = 1,
					ApplicationLogicType = RegisterApplicationLogicType.ReadWrite,
					IsFixedDecimalPoint = true,
					DecimalPoint = 0,
					DecimalPointRegisterAddress = 2
				});

            // These flags are applied after all entries are added, so every register ends up as a
            // readable and writable holding register marked for update. This overrides
            // ApplicationLogicType for the registers listed as ReadOnly.
            foreach (var item in channel.RegisterList) {
                item.Value.ModbusChannelType = ModbusChannelType.Holding;
                item.Value.CanRead = true;
                item.Value.CanWrite = true;
                // Registers end up marked for update, while every coil above was created with
                // UpdateRequired false.
                item.Value.UpdateRequired = true;
            }
        }

		/// <summary>
		/// Hides the base DrawIntoRegion with the same signature and passes every argument on
		/// unchanged, so each drawing call below goes through this one private entry point.
		/// </summary>
		private new void DrawIntoRegion(Graphics gr, Rectangle destinationRegion, bool fitTextToControl, ItemAlignment textAlignment, Font font, Font unselectedFont, Color textFlagUnselectedColor, Color textFlagBackColor, bool selected, string text)
			=> base.DrawIntoRegion(gr, destinationRegion, fitTextToControl, textAlignment, font, unselectedFont, textFlagUnselectedColor, textFlagBackColor, selected, text);

		/// <summary>
		/// Draws in a fixed order, so each later item paints over the earlier ones: title, value,
		/// totalizer, unit labels, lamp backdrop, both lamps, AT marker and border. The finished
		/// bitmap is then copied to the screen.
		/// </summary>
		void PaintChannelView(Graphics graphics)
		{
			// The pen, the bitmap and its Graphics are disposed when the block ends, so one of
			// each is created and released on every paint.
			using (var borderPen = new Pen(this.BorderColor, this.BorderSize))
			using (var backBuffer = new Bitmap(this.Width, this.Height))
			using (var backContext = Graphics.FromImage(backBuffer)) {
				// Clearing to ValueBackColor takes the place of the erase step that
				// OnPaintBackground skips.
				backContext.Clear(this.ValueBackColor);

				// With no linked channel, a sample analog-input channel is built and assigned.
				// Because LinkedChannel is then non-null, this branch runs again only if
				// LinkedChannel is set back to null.
				if (this.LinkedChannel == null) {
					// testing code here
					LinkedChannel = new Channel {
						Name = "CH1",
						ChannelSettings = new ChannelSettingsForAnalogInput {
						},
						Unit = "°C",
						Alarm1State = true,
						Alarm2State = false,
						ChannelStatus = ChannelStatus.Running,
						Description = "Test Channel",
						AutoTuneActive = true,
						RegisterList = new Dictionary<byte, Register> {
						},
						ChannelType = ChannelType.AnalogInput
					};
					// TemporaryInitializeChannel clears the empty RegisterList and fills the full
					// map. The register writes below must come after it, or the keys would not
					// exist yet and Clear would wipe the values.
					this.TemporaryInitializeChannel(LinkedChannel);
					this.LinkedChannel.RegisterList[4].Value = 0;
					this.LinkedChannel.RegisterList[5].Value = 800;
					this.LinkedChannel.RegisterList[2].Value = (short)LinkedChannel.ChannelType;
					this.LinkedChannel.RegisterList[1].Value = 888; // 8.88
				}

				int alarmBorderSize = 4;
				// The title strip height is the Y percentage of the control height; a 100-pixel
				// control at 20 percent gives 20 pixels.
				int titleStripHeight = this.Height * ValueOffsetsPercentage.Top / 100;
				// Leaves room for two square lamps plus their borders. A 20-pixel strip with a
				// 4-pixel border gives 20*2 + 4*2 + 2 = 50, so the title text starts at x 50.
				int alarmAndMemoryIndicatorsWidth = (titleStripHeight * 2) + (alarmBorderSize * 2) + 2;
				int titleTop = 0;
				int titleWidth = this.Width;

				// The title starts to the right of the lamp area and has "(AT)" appended while the
				// linked channel reports AutoTuneActive.
				DrawIntoRegion(backContext, new Rectangle(alarmAndMemoryIndicatorsWidth, titleTop, titleWidth, titleStripHeight), false, this.TitleAlignment, this.TitleFont, this.TitleFont, this.TitleColor, this.TitleBackColor, true, this.Title + ((this.LinkedChannel != null && this.LinkedChannel.AutoTuneActive) ? "(AT)" : String.Empty));
				// next values take up 40% of the channel view

				var analogChannelSettings = this.LinkedChannel != null ? this.LinkedChannel.ChannelSettings as ChannelSettingsForAnalogInput : new ChannelSettingsForAnalogInput();
				// The totalizer is shown only when the register at key 43 holds 1. If RegisterList
				// is not empty it must contain key 43, because the dictionary indexer throws
				// KeyNotFoundException for a missing key.
				bool hasTotalizer = this.LinkedChannel != null && this.LinkedChannel.RegisterList.Count > 0 && this.LinkedChannel.RegisterList[43].Value == 1;
				// Without a totalizer this stays 0, which keeps the value in the upper rectangle
				// below. Any other value swaps the slots used by the value and the totalizer.
				int totalizerPosition = hasTotalizer && analogChannelSettings != null ? (int)analogChannelSettings.TotalizerSettings.Position : 0;

				// Integer arithmetic that multiplies before it divides, so fractions are cut off:
				// a width of 199 at 40 percent gives 79.
				var valueX = (this.Width * this.ValueOffsetsPercentage.Left) / 100;
				var valueY = (this.Height * this.ValueOffsetsPercentage.Top) / 100;
				var valueWidth = (this.Width * this.ValueOffsetsPercentage.Width) / 100;
				var valueHeight = (this.Height * this.ValueOffsetsPercentage.Height) / 100;

				using Font largerHalfFont = new Font(ValueFont.Name, hasTotalizer ? ValueFont.Size * 0.7f : ValueFont.Size, ValueFont.Style);
				using Font smallerHalfFont = new Font(ValueFont.Name, hasTotalizer ? ValueFont.Size * 0.5f : ValueFont.Size, ValueFont.Style);

				// With a totalizer the value region is halved, so a 50-pixel region becomes 25 and
				// the lower half is left for the second line.
				if (hasTotalizer) {
					valueHeight = (int)((this.Height * this.ValueOffsetsPercentage.Height / 100) * 0.5);
				}

				var valueX2 = valueX;
				// The second rectangle starts halfway down the value region. With Y at 20 percent
				// and Height at 50 percent of 100 pixels, that is 20 + 25 = 45, and it is 25
				// pixels high.
				var valueY2 = ((this.Height * this.ValueOffsetsPercentage.Top) / 100) + (int)(((this.Height * this.ValueOffsetsPercentage.Height) / 100) * 0.5);
				var valueWidth2 = valueWidth;
				var valueHeight2 = (int)(((this.Height * this.ValueOffsetsPercentage.Height) / 100) * 0.5);

				// valueRect covers the whole value region without a totalizer and only its upper
				// half with one; valueRect2 is always the lower half.
				Rectangle valueRect = new Rectangle(valueX, valueY, valueWidth, valueHeight);
				Rectangle valueRect2 = new Rectangle(valueX2, valueY2, valueWidth2, valueHeight2);
				// The upper slot gets the font scaled by 0.7 and the lower slot the one scaled by
				// 0.5, so a 20-point ValueFont gives 14 and 10 points. Without a totalizer both
				// fonts keep the original size, so the choice makes no difference.
				DrawIntoRegion(
						gr: backContext,
						destinationRegion: totalizerPosition == 0 ? valueRect : valueRect2,
						fitTextToControl: this.FitTextToControl,
						textAlignment: ItemAlignment.MiddleRight,
						font: totalizerPosition == 0 ? largerHalfFont : smallerHalfFont,
						unselectedFont: totalizerPosition == 0 ? largerHalfFont : smallerHalfFont,
						textFlagUnselectedColor: ValueForeColor,
						textFlagBackColor: this.ValueBackColor,
						selected: true,
						text: LinkedChannel == null ? "ERR" : LinkedChannel.ValueStr
				);

				if (hasTotalizer) {
					// The totalizer takes whichever slot the value did not, is drawn in
					// TotalizerForeColor, and always has fitting turned on.
					DrawIntoRegion(
							gr: backContext,
							destinationRegion: totalizerPosition == 0 ? valueRect2 : valueRect,
							fitTextToControl: true,
							textAlignment: ItemAlignment.MiddleRight,
							font: totalizerPosition == 0 ? smallerHalfFont : largerHalfFont,
							unselectedFont: totalizerPosition == 0 ? smallerHalfFont : largerHalfFont,
							textFlagUnselectedColor: this.TotalizerForeColor,
							textFlagBackColor: this.ValueBackColor,
							selected: true,
							text: LinkedChannel != null ? LinkedChannel.TotalizerValueStr : String.Empty
					);
				}

				// Widths are measured with the same UnitFont the labels are drawn with, so each
				// label rectangle is sized to its own text, with the fraction of a pixel cut off
				// by the int cast.
				int unitButtonWidth = (int)backContext.MeasureString(this.ChannelUnit, this.UnitFont).Width;
				int totalizerUnitButtonWidth = (int)backContext.MeasureString(analogChannelSettings.TotalizerSettings.TotalizerUnit, UnitFont).Width;
				// Setting the width to zero without a totalizer lets the channel unit sit against
				// the right margin on its own.
				if (!hasTotalizer) {
					totalizerUnitButtonWidth = 0;
				}

				// Labels end 10 pixels from the right edge. A 200-pixel width with a 20-pixel unit
				// and a 30-pixel totalizer unit gives x 140.
				int unitButtonX = this.Width - unitButtonWidth - totalizerUnitButtonWidth - 10;
				int unitButtonY = 3;
				int unitButtonWidthSize = unitButtonWidth;
				// Three pixels of inset at the top and at the bottom, so a 20-pixel strip gives
				// labels 14 pixels high.
				int unitButtonHeight = (this.Height * this.ValueOffsetsPercentage.Top / 100) - 6;

				string unitTag = this.ChannelUnit;

				if (hasTotalizer) {
					// The order of the two labels follows totalizerPosition. The unit belonging to
					// the upper value slot comes first and carries the "·" separator.
					if (totalizerPosition == 0) {
						// When the totalizer unit is null or empty, this branch draws neither
						// label, the channel unit included.
						if (!String.IsNullOrEmpty(analogChannelSettings.TotalizerSettings.TotalizerUnit)) {
							DrawIntoRegion(
									gr: backContext,
									destinationRegion: new Rectangle(unitButtonX, unitButtonY, unitButtonWidth, unitButtonHeight),
									fitTextToControl: false,
									textAlignment: ItemAlignment.MiddleRight,
									font: this.UnitFont,
									unselectedFont: this.UnitFont,
									textFlagUnselectedColor: this.TitleColor,
									textFlagBackColor: this.TitleBackColor,
									selected: true,
									text: unitTag + "·"
							);
							// Placed straight after the first label, at unitButtonX plus the first
							// label's measured width.
							DrawIntoRegion(
									gr: backContext,
									destinationRegion: new Rectangle(unitButtonWidth + unitButtonX, unitButtonY, totalizerUnitButtonWidth, unitButtonHeight),
									fitTextToControl: false,
									textAlignment: ItemAlignment.MiddleRight,
									font: this.UnitFont,
									unselectedFont: this.UnitFont,
									textFlagUnselectedColor: this.TotalizerForeColor,
									textFlagBackColor: this.TitleBackColor,
									selected: true,
									text: analogChannelSettings.TotalizerSettings.TotalizerUnit
							);
						}
					} else {
						if (!String.IsNullOrEmpty(analogChannelSettings.TotalizerSettings.TotalizerUnit)) {
							DrawIntoRegion(
									gr: backContext,
									destinationRegion: new Rectangle(unitButtonX, unitButtonY, totalizerUnitButtonWidth, unitButtonHeight),
									fitTextToControl: false,
									textAlignment: ItemAlignment.MiddleRight,
									font: this.UnitFont,
									unselectedFont: this.UnitFont,
									textFlagUnselectedColor: this.TotalizerForeColor,
									textFlagBackColor: this.TitleBackColor,
									selected: true,
									text: analogChannelSettings.TotalizerSettings.TotalizerUnit + "·"
							);
							DrawIntoRegion(
									gr: backContext,
									destinationRegion: new Rectangle(
										x: totalizerUnitButtonWidth + unitButtonX,
										y: unitButtonY,
										width: unitButtonWidth,
										height: unitButtonHeight
									),
									fitTextToControl: false,
									textAlignment: ItemAlignment.MiddleRight,
									font: this.UnitFont,
									unselectedFont: this.UnitFont,
									textFlagUnselectedColor: this.TitleColor,
									textFlagBackColor: this.TitleBackColor,
									selected: true,
									text: unitTag
							);
						}
					}
				} else {
					// Without a totalizer only the channel unit is drawn, in a rectangle sized to
					// its measured width.
					DrawIntoRegion(
							gr: backContext,
							destinationRegion: new Rectangle(unitButtonX, unitButtonY, unitButtonWidthSize, unitButtonHeight),
							fitTextToControl: false,
							textAlignment: ItemAlignment.MiddleRight,
							font: this.UnitFont,
							unselectedFont: this.UnitFont,
							textFlagUnselectedColor: this.TitleColor,
							textFlagBackColor: this.TitleBackColor,
							selected: true,
							text: unitTag
					);
				}

				// calculate maximal size for alarms and memory indicators
				int borderSize = alarmBorderSize;
				// The lamps are squares as tall as the strip minus a border on each side: 20 - 8 =
				// 12 pixels.
				int heightBorderSize = titleStripHeight - alarmBorderSize * 2;
				int heightSize = titleStripHeight - alarmBorderSize * 2;

				int alarm1X = alarmBorderSize;
				int alarm1Y = borderSize;
				int alarm1Height = heightBorderSize;
				int alarm1Width = heightSize;

				// An empty label in BorderColor fills the lamp area first, giving the lamps a
				// backdrop the full height of the title strip.
				DrawIntoRegion(
						gr: backContext,
						destinationRegion: new Rectangle(0, 0, alarmAndMemoryIndicatorsWidth, titleStripHeight),
						fitTextToControl: false,
						textAlignment: ItemAlignment.MiddleCenter,
						font: this.AlarmFont,
						unselectedFont: this.AlarmFont,
						textFlagUnselectedColor: this.BorderColor,
						textFlagBackColor: this.BorderColor,
						selected: true,
						text: String.Empty
				);

				// The alarm 1 lamp sits at (4, 4), 12 by 12 for a 20-pixel strip, red when
				// Alarm1Enabled is true and light gray otherwise.
				DrawIntoRegion(
						gr: backContext,
						destinationRegion: new Rectangle(alarm1X, alarm1Y, alarm1Width, alarm1Height),
						fitTextToControl: false,
						textAlignment: ItemAlignment.MiddleCenter,
						font: this.AlarmFont,
						unselectedFont: this.AlarmFont,
						textFlagUnselectedColor: Color.Black,
						textFlagBackColor: this.Alarm1Enabled ? Color.Red : Color.LightGray,
						selected: true,
						text: "A1"
				);

				// The second lamp starts one lamp, two borders and one pixel in: 4 + 12 + 4 + 1 =
				// 21. It is the same 12-pixel square, colored from Alarm2Enabled.
				int alarm2X = borderSize + heightSize + borderSize + 1;
				int alarm2Y = borderSize;
				int alarm2SizeHeight = heightBorderSize;
				int alarm2SizeWidth = heightSize;

				DrawIntoRegion(
						gr: backContext,
						destinationRegion: new Rectangle(alarm2X, alarm2Y, alarm2SizeHeight, alarm2SizeWidth),
						fitTextToControl: false,
						textAlignment: ItemAlignment.MiddleCenter,
						font: this.AlarmFont,
						unselectedFont: this.AlarmFont,
						textFlagUnselectedColor: Color.Black,
						textFlagBackColor: this.Alarm2Enabled ? Color.Red : Color.LightGray,
						selected: true,
						text: "A2"
				);

				// The AT marker appears only when RawCoils has a first entry and that entry is
				// true. A null or empty array stops the check before the index is read.
				if (this.LinkedChannel != null && this.LinkedChannel.RawCoils != null && this.LinkedChannel.RawCoils.Length > 0 && this.LinkedChannel.RawCoils[0]) {
					int mx = (borderSize);
					// With a 100-pixel control and a 20-pixel strip, y is 100 - 20 + 4 = 84, and
					// the marker is a 20-pixel square at x 4.
					int my = (this.Height - (this.Height * this.ValueOffsetsPercentage.Top / 100) + 4);
					int mwidth = (this.Height * this.ValueOffsetsPercentage.Top / 100);
					int mheight = (this.Height * this.ValueOffsetsPercentage.Top / 100);
					DrawIntoRegion(
							gr: backContext,
							destinationRegion: new Rectangle(mx + 0, my, mwidth, mheight),
							fitTextToControl: true,
							textAlignment: ItemAlignment.MiddleCenter,
							font: this.AlarmFont,
							unselectedFont: this.AlarmFont,
							textFlagUnselectedColor: ValueForeColor,
							textFlagBackColor: this.ValueBackColor,
							selected: true,
							text: "AT"
					);
				}

				// The border is drawn last, so no other region paints over it.
				PrintBorder(backContext, this.BorderStatus, borderPen);
				// One copy of the finished frame, so the screen receives only the complete image
				// from this method.
				graphics.DrawImage(backBuffer, 0, 0);
			}
		}

		/// <summary>
		/// Draws only the bottom and right edges, each only when that Padding side is exactly 1;
		/// any other value on a side, such as 0 or 2, draws nothing there.
		/// </summary>
		void PrintBorder(Graphics gr, Padding borderStatus, Pen borderPen)
		{
			if (borderStatus == null) {
				// no border to show
			} else {
				if (borderStatus.Bottom == 1) {
					// Drawn at Height - 2 rather than on the last row, so a 100-pixel control gets
					// its line at y 98.
					gr.DrawLine(borderPen, 0, this.ClientRectangle.Height - 2, this.ClientRectangle.Width, this.ClientRectangle.Height - 2);
				}

				if (borderStatus.Right == 1) {
					// The same inset applies on the right edge, at x Width - 2.
					gr.DrawLine(borderPen, this.ClientRectangle.Width - 2, 0, this.ClientRectangle.Width - 2, this.ClientRectangle.Height);
				}
			}
		}

		/// <summary>
		/// All drawing happens in PaintChannelView. The base OnPaint is not called, so neither its
		/// drawing nor the Paint event it raises runs for this control.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			PaintChannelView(e.Graphics);
		}
	}
}
