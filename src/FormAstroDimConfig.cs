/*
 * Lets the user edit a night dimming schedule (a power-on level, a dim start time, three step
 * durations and four dim levels) plus a location, and draws it as area series on a chart whose X
 * axis runs from 14:00 to noon the next day. The constructor copies an OTConfigProfile into the
 * controls, then subscribes the stepping handlers and records the starting picker values, so
 * loading skips stepping and clamping. Every level or time change calls rewrite_graph, which
 * redraws the five level areas and, through apply_area_5, recomputes the savings estimate.
 * Choosing a location sets the earliest allowed start, the end of the last step and four marker
 * bands. OK or Cancel sets apply_settings and closes; the caller then reads the result through
 * get_apply_status and the get_as_ methods.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;

namespace OTProgramTool
{
	public partial class FormAstroDimConfig : Form
	{
		/// <summary>
		/// Lowest accepted dim level. The constructor replaces this default, and the value is both
		/// the NumberBox minimum and the lower bound rewrite_graph checks.
		/// </summary>
		private int MinDimLimit = 10;
		/// <summary>
		/// Earliest allowed dim start in hours of the day with a fraction, so 18.5 is 18:30.
		/// location_change sets it from the location's earliest power-on time, the start handler
		/// clamps to it, and apply_area_1 begins the power-on band there.
		/// </summary>
		private double min_allowed_start_time = 18;
		/// <summary>
		/// Set true only by OK and false by Cancel, and read back through get_apply_status after
		/// the form closes.
		/// </summary>
		bool apply_settings;

		/// <summary>
		/// A single NumberBox instance serves all five level text boxes.
		/// </summary>
		NumberBox numBox;
		bool driver_changed;  // we start with driver config, as opposed to existing profile
		bool astro_config_change;
		/// <summary>
		/// Last accepted value of each picker. The stepping handlers compare a new value with it to
		/// tell the spin direction, then rebuild the value from it.
		/// </summary>
		DateTime mPrevDateStart;
		DateTime mPrevDateDuration1;
		DateTime mPrevDateDuration2;
		DateTime mPrevDateDuration3;
		OTConfigProfile Profile;
		private LocationList location_list_obj;
		bool location_changed;
		/// <summary>
		/// Re-entry guard shared by all four picker handlers. A handler's own Value assignment
		/// raises ValueChanged again, and that nested call skips the stepping because the flag is
		/// still set.
		/// </summary>
		bool mBusy;
		/// <summary>
		/// X position, on the chart's day scale, where the last dim step ends. location_change sets
		/// it from the location's latest power-off time, and it stays 0 until a location is chosen.
		/// </summary>
		double powerOffMax;
		
		public bool get_apply_status ()
		{
			return apply_settings;
		}

		public int get_as_levnom ()
		{
			// Convert.ToInt32 throws FormatException on text that is not an integer, and the same
			// holds for the other level getters.
			return Convert.ToInt32(powerOnLevel.Text);
		}
		public int get_as_lev1()
        {
			return Convert.ToInt32(dimLevel1.Text);
		}
		public int get_as_lev2()
		{
			return Convert.ToInt32(dimLevel2.Text);
		}
		public int get_as_lev3()
		{
			return Convert.ToInt32(dimLevel3.Text);
		}
		public int get_as_lev4()
		{
			return Convert.ToInt32(dimLevel4.Text);
		}
		public int get_as_DIMStart()
		{
			// Encodes the start as minutes relative to midnight. A time on today's day of month
			// gives the negative minutes left until midnight, so 22:30 gives -((23-22)*60 +
			// (60-30)) = -90. A time on another day gives the minutes after midnight, so 01:15
			// gives 75. Only the day of month is compared.
			if (DateTime.Today.Day == dimStartTime.Value.Day) 
			{
				return ((23 - dimStartTime.Value.Hour) * 60 + (60 - dimStartTime.Value.Minute)) * -1;
			}
			else
				return dimStartTime.Value.Hour * 60 + dimStartTime.Value.Minute;
		}
		public int get_as_DIMDur1()
		{
				// Minutes shown in the duration picker, so 02:30 gives 150. The duration handlers
				// keep the picker between 00:00 and 08:00, which is 0 to 480 minutes.
				return dimDuration1.Value.Hour * 60 + dimDuration1.Value.Minute;
		}
		public int get_as_DIMDur2()
		{
				return dimDuration2.Value.Hour * 60 + dimDuration2.Value.Minute;
		}
		public int get_as_DIMDur3()
		{
				return dimDuration3.Value.Hour * 60 + dimDuration3.Value.Minute;
		}
		public string get_as_Location ()
		{
			// Throws NullReferenceException when no item is selected.
			return comboBoxLocations.SelectedItem.ToString();
		}

		/// <summary>
		/// Order matters here. fill_locations runs first, so the start time that location_change
		/// sets is overwritten by the profile's own start. The stepping handlers are subscribed
		/// only after all values are loaded, so loading does not step or clamp them. rewrite_graph
		/// is subscribed by the designer and already redraws on each assignment.
		/// </summary>
		public FormAstroDimConfig(OTConfigProfile Profile, bool driver_changed, bool astro_config_change, int MinDimLimit)
		{
			InitializeComponent();
			this.Profile = Profile;
			this.driver_changed = driver_changed;
			this.astro_config_change = astro_config_change;
			this.MinDimLimit = MinDimLimit;

			location_list_obj = new LocationList();
			location_list_obj.LoadFromXMLFile();

			fill_locations(Profile.as_Location);
			// load up settings;
			if (Profile.as_DIMStart < 0)
			{
				int hour, minute;
				// Decodes a negative start, which counts minutes before midnight. Division and
				// remainder truncate toward zero, so -90 gives hour 12-1 = 11 and minute 60-30 =
				// 30. The remainder is non-zero, so the hour drops to 10, and 12+10 hours plus 30
				// minutes is 22:30 today. For -120 the minute becomes 0 and the hour stays 10,
				// which gives 22:00.
				hour = 12 + (Profile.as_DIMStart / 60);
				minute = 60 + Profile.as_DIMStart % 60;
				if ((Profile.as_DIMStart % 60) == 0)
				{
					minute = 0;
					Console.WriteLine("code dst1");
				}
				if ((Profile.as_DIMStart * -1) % 60 > 0)
				{
					hour--;
					Console.WriteLine("code dst2");
				}
				dimStartTime.Value = DateTime.Today.AddHours(12 + hour).AddMinutes(minute);
				Console.WriteLine("setting up DimStartTime (1): " + dimStartTime.Value.ToString() + " Profile.as_DIMStart:" + Profile.as_DIMStart.ToString() 
					+ " h=" + hour.ToString() + " m=" + minute.ToString());
			}
			else
			{
				// A non-negative start counts minutes after midnight and is placed on tomorrow, so
				// 75 gives 01:15 tomorrow. The getter and the apply_area_ methods use that later
				// date to tell it from an evening time.
				dimStartTime.Value = DateTime.Today.AddDays(1).AddMinutes(Profile.as_DIMStart);
				Console.WriteLine("setting up DimStartTime (2): " + dimStartTime.Value.ToString() + " Profile.as_DIMStart:" + Profile.as_DIMStart.ToString());
			}
			powerOnLevel.Text = Profile.as_levnom.ToString();
			dimLevel1.Text = Profile.as_lev1.ToString();
			dimLevel2.Text = Profile.as_lev2.ToString();
			dimLevel3.Text = Profile.as_lev3.ToString();
			dimLevel4.Text = Profile.as_lev4.ToString();
			// Durations are stored as minutes and shown as a time of day on today, so 120 minutes
			// shows as 02:00.
			dimDuration1.Value = DateTime.Today.AddMinutes(Profile.as_DIMDur1);
			dimDuration2.Value = DateTime.Today.AddMinutes(Profile.as_DIMDur2);
			dimDuration3.Value = DateTime.Today.AddMinutes(Profile.as_DIMDur3);
			
			List<int> OT_List = new List<int>();
			OT_List.Add(2050);
			OT_List.Add(2051);
			OT_List.Add(2100);
			OT_List.Add(2101);
			Console.WriteLine("special case");
			// For the four listed OT_ID values, fixed defaults replace the loaded levels and
			// durations: 50, 50, 50 and 100 % with 2 h steps. This applies only when the profile
			// has no file, was not read from the driver and is unmodified, and the driver changed
			// or no astro change is flagged.
			if (OT_List.IndexOf(Profile.OT_ID) != -1 && Profile.FileName == null && Profile.read_from_driver == false)
			{
				if (driver_changed || !astro_config_change)
				{
					if (!Profile.Modified)
					{
						dimLevel1.Text = "50";
						dimLevel2.Text = "50";
						dimLevel3.Text = "50";
						dimLevel4.Text = "100";
						dimDuration1.Value = DateTime.Today.AddHours(2);
						dimDuration2.Value = DateTime.Today.AddHours(2);
						dimDuration3.Value = DateTime.Today.AddHours(2);
					}
				}
			}

			this.chart1.ChartAreas[0].AxisX.MajorGrid.LineWidth = 1;
			this.chart1.ChartAreas[0].AxisX.MajorGrid.Interval = 1.0f;
			// X values are fractions of a day counted from today's midnight, so next-day noon is
			// 1.5. Every apply_area_ method converts its times to this scale.
			this.chart1.ChartAreas[0].AxisX.Minimum = 0.5833333333333334; // 14:00
			this.chart1.ChartAreas[0].AxisX.Maximum = 1.5; // 12:00 next day
			this.chart1.ChartAreas[0].AxisY.Minimum = 0;
			this.chart1.ChartAreas[0].AxisY.Maximum = 100;
			this.chart1.Series["Series1"].IsVisibleInLegend = false;
			this.chart1.Series["Series2"].IsVisibleInLegend = false;
			this.chart1.Series["Series3"].IsVisibleInLegend = false;
			this.chart1.Series["Series4"].IsVisibleInLegend = false;
			this.chart1.Series["Series5"].IsVisibleInLegend = false;

			Color orange = Color.FromArgb(220, 255, 128, 0);
			this.chart1.Series["Series1"].Color = orange;
			this.chart1.Series["Series2"].Color = orange;
			this.chart1.Series["Series3"].Color = orange;
			this.chart1.Series["Series4"].Color = orange;
			this.chart1.Series["Series5"].Color = orange;

			Color blue_5 = Color.FromArgb(220, 116, 89, 253);
			Color blue_4 = Color.FromArgb(220, 72, 36, 254);
			Color blue_3 = Color.FromArgb(220, 34, 0, 206);
			Color blue_2 = Color.FromArgb(220, 25, 0, 150);

			this.chart1.Series["StartTimeMin"].Color = blue_5;
			this.chart1.Series["StartTimeMax"].Color = blue_4;
			this.chart1.Series["EndTimeMin"].Color = blue_3;
			this.chart1.Series["EndTimeMax"].Color = blue_2;

			this.chart1.ChartAreas["ChartArea1"].AxisX.MajorGrid.LineColor = Color.FromArgb(220, 223, 223, 223);
			this.chart1.ChartAreas["ChartArea1"].AxisY.MajorGrid.LineColor = Color.FromArgb(220, 223, 223, 223);

			chart1.ChartAreas["ChartArea1"].AxisX.LabelStyle.Format = "HH:mm";
			chart1.ChartAreas["ChartArea1"].AxisY.LabelStyle.Format = "{#'%'}";


			// These two placeholder points last only until apply_area_1 clears Series1 on the next
			// redraw.
			this.chart1.Series["Series1"].Points.AddXY((DateTime.Today).AddHours(15), 0.1);
			this.chart1.Series["Series1"].Points.AddXY(1.375, 0.1);

			// Min follows the MinDimLimit passed in, which matches the range rewrite_graph accepts
			// before it redraws.
			numBox = new NumberBox
			{
				Min = MinDimLimit,
				Max = 100,
				Delta = 1,
				DeltaCtrl = 10,
				Suffix = "",
				MaxLength = 3
			};

			numBox.LinkToTextBox(powerOnLevel);
			numBox.LinkToTextBox(dimLevel1);
			numBox.LinkToTextBox(dimLevel2);
			numBox.LinkToTextBox(dimLevel3);
			numBox.LinkToTextBox(dimLevel4);

			dimStartTime.CustomFormat = "HH:mm";
			dimStartTime.Format = DateTimePickerFormat.Custom;
			dimStartTime.ShowUpDown = true;

			dimDuration1.CustomFormat = "HH:mm";
			dimDuration1.Format = DateTimePickerFormat.Custom;
			dimDuration1.ShowUpDown = true;
			
			dimDuration2.CustomFormat = "HH:mm";
			dimDuration2.Format = DateTimePickerFormat.Custom;
			dimDuration2.ShowUpDown = true;

			dimDuration3.CustomFormat = "HH:mm";
			dimDuration3.Format = DateTimePickerFormat.Custom;
			dimDuration3.ShowUpDown = true;

			// Turns wheel movement over the form into Up or Down key presses.
			this.MouseWheel += FormAstroDimConfig_MouseWheel;
			// The buttons were added before the chart, which covers their corner. Under Mono the
			// chart's window can be stacked above them, so once shown they are brought to the
			// front again in the designer's order, which changes nothing on Windows.
			this.Shown += FormAstroDimConfig_Shown;
			// These handlers run after the designer's rewrite_graph subscription on the same
			// events. Each change therefore first redraws the chart with the raw value, then steps
			// or clamps it. A corrected value raises ValueChanged again and redraws once more.
			dimStartTime.ValueChanged += new EventHandler(dimStartTime_ValueChanged);
			dimDuration1.ValueChanged += new EventHandler(dimDuration1_ValueChanged);
			dimDuration2.ValueChanged += new EventHandler(dimDuration2_ValueChanged);
			dimDuration3.ValueChanged += new EventHandler(dimDuration3_ValueChanged);

			// Recorded only after all loading, so the first user spin is compared with the loaded
			// values.
			mPrevDateStart = this.dimStartTime.Value;
			mPrevDateDuration1 = this.dimDuration1.Value;
			mPrevDateDuration2 = this.dimDuration2.Value;
			mPrevDateDuration3 = this.dimDuration3.Value;

			ApplyStringLanguage ();
			// When the driver changed and the profile has no file, the defaults from
			// reset_default_func replace the loaded settings.
			if ((driver_changed) && (Profile.FileName == null))
			{
				this.reset_default_func();
				this.reset_default_func();
			}
		}

		/// <summary>
		/// Replaces the designer's fixed English texts with the StringRes ones.
		/// </summary>
		void ApplyStringLanguage ()
		{
			this.Text = StringRes.Config_Astro_Dim;
			this.label4.Text = StringRes.Power_On_Level;
			this.label5.Text = StringRes.Dim_Start_Time;
			this.label1.Text = StringRes.Dim_Level;
			this.label2.Text = StringRes.Dim_Duration;
			this.eaes_label.Text = StringRes.Estimated_annul_Energy_Savings;
			this.label9.Text = StringRes.Form_Dim_long_Str;
		}

		/// <summary>
		/// Turns start picker spins into one-minute moves that carry into the hour and the day. It
		/// then keeps the start above min_allowed_start_time and moves a next-day time of 07:00 or
		/// later back to 06:00.
		/// </summary>
		void dimStartTime_ValueChanged(object sender, System.EventArgs e)
		{
			Console.WriteLine("dimStartTime_ValueChanged");
			Console.WriteLine(Profile.as_DIMStart.ToString());
			// The change a location change raises is only recorded as the previous value. It
			// skips stepping and range checks, and it clears the flag.
			if (location_changed)
			{
				Console.WriteLine("dim start triggered by location change");
				location_changed = false;
				mPrevDateStart = this.dimStartTime.Value;
				return;
			}

			if (!mBusy)
			{
				mBusy = true;
				DateTime d = dimStartTime.Value;

				Console.WriteLine("dimStartTime:" + dimStartTime.Value);
				// (Minute*60)%300 is zero exactly when the minute is a multiple of 5. The up-down
				// picker spins one field at a time and does not carry into the next field. So the
				// new value is rebuilt from the previous one with AddMinutes/AddHours, which does
				// carry. A minute wrap from 0 to 59 counts as a step down even though the raw
				// difference is positive. A spin of the hour field keeps the minute and is not a
				// minute step.
				if ((d.Minute * 60) % 300 != 0 && d.Minute != mPrevDateStart.Minute)
				{
					// Example: the previous value is 20:00 and a spin down of the minute field
					// shows 20:59. 59 is not a multiple of 5 and the minute changed, and the wrap
					// from 0 to 59 makes this a step down, so the value becomes 19:59.
					if (((d - mPrevDateStart).Ticks < 0) || (mPrevDateStart.Minute == 0 && d.Minute == 59))
					{
						this.dimStartTime.Value = mPrevDateStart.AddMinutes(-1.0d);
						mPrevDateStart = this.dimStartTime.Value;
						Console.WriteLine ("Setting dimStartTime (4):" + dimStartTime.Value.ToString());
					}
					else 
					{
						this.dimStartTime.Value = mPrevDateStart.AddMinutes(1.0d);
						Console.WriteLine ("Setting dimStartTime (5):" + dimStartTime.Value.ToString());
					}
				}
				else
				{
					// Example: the previous value is 20:59 and a spin up shows 20:00, because the
					// hour does not carry. Minute 0 passes the multiple-of-5 test and lands here,
					// and the value becomes 21:00.
					if ((mPrevDateStart.Minute == 59) && (d.Minute == 0))
					{
						this.dimStartTime.Value = mPrevDateStart.AddMinutes(1.0d);
						Console.WriteLine ("Setting dimStartTime (6):" + dimStartTime.Value.ToString());
					}
					else if ((mPrevDateStart.Hour == 23) && (d.Hour == 0))
					{
						// From 23:30, a spin up of the hour shows 00:30 on the same date. Adding
						// an hour to the previous value gives 00:30 tomorrow, the next-day date
						// the rest of the form relies on.
						this.dimStartTime.Value = mPrevDateStart.AddHours(1.0d);
						Console.WriteLine ("Setting dimStartTime (7):" + dimStartTime.Value.ToString());
					}
					else if ((mPrevDateStart.Hour == 0) && (d.Hour == 23))
					{
						this.dimStartTime.Value = mPrevDateStart.AddHours(-1.0d);
						Console.WriteLine ("Setting dimStartTime (8):" + dimStartTime.Value.ToString());
					}
				}


				DateTime t = dimStartTime.Value;
				// This is the time in hours, as min_allowed_start_time, so 18:30 becomes 18.5. Only
				// the time of day counts; the picker's day plays no part.
				double time_min = t.Hour + ((double)t.Minute)/60;
				Console.WriteLine(time_min.ToString() + " = " + ((double)t.Hour).ToString() + "+" + ((double)t.Minute).ToString() + "/60");

				DateTime d2 = dimStartTime.Value;
				// A time equal to the minimum also takes this branch. In this branch
				// mPrevDateStart keeps its old value.
				if (time_min <= min_allowed_start_time)
				{
					// Hours with a fraction, as location_change sets it, so 17.5 gives 17:30 today.
					dimStartTime.Value = DateTime.Today.AddHours(min_allowed_start_time);
					Console.WriteLine ("Setting dimStartTime (9):" + dimStartTime.Value.ToString());
				}
				else
				{
					// A next-day time of 07:00 or later, such as 07:10 tomorrow, is pulled back to
					// 06:00 tomorrow after a message box. 06:59 passes.
					if (d2.Day == DateTime.Today.AddDays(1).Day && d2.Hour > 6)
					{
						MessageBox.Show("case 2");
						this.dimStartTime.Value = DateTime.Today.AddDays(1).AddHours(6);
						Console.WriteLine ("Setting dimStartTime (10):" + dimStartTime.Value.ToString());
					}
					else
					{
						// Only a value that needed no clamping becomes the reference for the next
						// step.
						mPrevDateStart = this.dimStartTime.Value;
					}
				}
				// Cleared last, so every Value assignment above re-enters the handler and returns
				// at once.
				mBusy = false;
			}
		}

		/// <summary>
		/// Same stepping as the start picker. The range checks below sit outside the guard, so they
		/// also run in the nested call that each assignment raises.
		/// </summary>
		void dimDuration1_ValueChanged(object sender, System.EventArgs e)
		{
			// MUTEX executed only once
			if (!mBusy)
			{
				mBusy = true;
				DateTime d = dimDuration1.Value;

				if ((d.Minute * 60) % 300 != 0 && d.Minute != mPrevDateDuration1.Minute)
				{
					if (((d - mPrevDateDuration1).Ticks < 0) || (mPrevDateDuration1.Minute == 0 && d.Minute == 59))
					{
						this.dimDuration1.Value = mPrevDateDuration1.AddMinutes(-1.0d);
					}
					else 
					{
						this.dimDuration1.Value = mPrevDateDuration1.AddMinutes(1.0d);
					}
				}
				else
				{
					if ((mPrevDateDuration1.Minute == 59) && (d.Minute == 0))
					{
						this.dimDuration1.Value = mPrevDateDuration1.AddMinutes(1.0d);
					}
					else if ((mPrevDateDuration1.Hour == 23) && (d.Hour == 0))
					{
						this.dimDuration1.Value = mPrevDateDuration1.AddHours(1.0d);
					}
					else if ((mPrevDateDuration1.Hour == 0) && (d.Hour == 23))
					{
						this.dimDuration1.Value = mPrevDateDuration1.AddHours(-1.0d);
					}
				}
				mBusy = false;
			}									// MUTEX executed only once
			// end adjust minutes

			DateTime d2 = dimDuration1.Value;
			// validate that dimDuration
			if (d2.Date < DateTime.Today) 
			{
				// A value on an earlier date, such as a step below midnight, is reset to 00:00
				// today and is not recorded as the previous value.
				dimDuration1.Value = DateTime.Today;
			}
			else 
			{
				mPrevDateDuration1 = this.dimDuration1.Value;
			}

			// Caps a duration at 08:00. 08:00 itself passes, while 08:01 and 09:00 become 08:00.
			if (d2.Hour > 8 || (d2.Hour == 8 && d2.Minute > 0))
			{
				dimDuration1.Value = DateTime.Today.AddHours(8);
			}
			// end validate that dimDuraction1
		}

		/// <summary>
		/// Same stepping, reset and cap as dimDuration1_ValueChanged, applied to the second step.
		/// </summary>
		void dimDuration2_ValueChanged(object sender, System.EventArgs e)
		{
			// MUTEX executed only once
			if (!mBusy)
			{
				mBusy = true;
				DateTime d = dimDuration2.Value;

				if ((d.Minute * 60) % 300 != 0 && d.Minute != mPrevDateDuration2.Minute)
				{
					if (((d - mPrevDateDuration2).Ticks < 0) || (mPrevDateDuration2.Minute == 0 && d.Minute == 59))
					{
						this.dimDuration2.Value = mPrevDateDuration2.AddMinutes(-1.0d);
					}
					else 
					{
						this.dimDuration2.Value = mPrevDateDuration2.AddMinutes(1.0d);
					}
				}
				else
				{
					if ((mPrevDateDuration2.Minute == 59) && (d.Minute == 0))
					{
						this.dimDuration2.Value = mPrevDateDuration2.AddMinutes(1.0d);
					}
					else if ((mPrevDateDuration2.Hour == 23) && (d.Hour == 0))
					{
						this.dimDuration2.Value = mPrevDateDuration2.AddHours(1.0d);
					}
					else if ((mPrevDateDuration2.Hour == 0) && (d.Hour == 23))
					{
						this.dimDuration2.Value = mPrevDateDuration2.AddHours(-1.0d);
					}
				}
				mBusy = false;
			}									// MUTEX executed only once
			// end adjust minutes

			DateTime d2 = dimDuration2.Value;

			if (d2.Date < DateTime.Today) 
			{
				dimDuration2.Value = DateTime.Today;
			}
			else 
			{
				mPrevDateDuration2 = this.dimDuration2.Value;
			}
			if (d2.Hour > 8 || (d2.Hour == 8 && d2.Minute > 0))
			{
				dimDuration2.Value = DateTime.Today.AddHours(8);
			}
		}

		/// <summary>
		/// Same stepping, reset and cap as dimDuration1_ValueChanged, applied to the third step.
		/// </summary>
		void dimDuration3_ValueChanged(object sender, System.EventArgs e)
		{
			// MUTEX executed only once
			if (!mBusy)
			{
				mBusy = true;
				DateTime d = dimDuration3.Value;

				if ((d.Minute * 60) % 300 != 0 && d.Minute != mPrevDateDuration3.Minute)
				{
					if (((d - mPrevDateDuration3).Ticks < 0) || (mPrevDateDuration3.Minute == 0 && d.Minute == 59))
					{
						this.dimDuration3.Value = mPrevDateDuration3.AddMinutes(-1.0d);
					}
					else 
					{
						this.dimDuration3.Value = mPrevDateDuration3.AddMinutes(1.0d);
					}
				}
				else
				{
					if ((mPrevDateDuration3.Minute == 59) && (d.Minute == 0))
					{
						this.dimDuration3.Value = mPrevDateDuration3.AddMinutes(1.0d);
					}
					else if ((mPrevDateDuration3.Hour == 23) && (d.Hour == 0))
					{
						this.dimDuration3.Value = mPrevDateDuration3.AddHours(1.0d);
					}
					else if ((mPrevDateDuration3.Hour == 0) && (d.Hour == 23))
					{
						this.dimDuration3.Value = mPrevDateDuration3.AddHours(-1.0d);
					}
				}
				mBusy = false;
			}									// MUTEX executed only once
			// end adjust minutes

			DateTime d2 = dimDuration3.Value;
			if (d2.Date < DateTime.Today) 
			{
				dimDuration3.Value = DateTime.Today;
			}
			else 
			{
				mPrevDateDuration3 = this.dimDuration3.Value;
			}
			if (d2.Hour > 8 || (d2.Hour == 8 && d2.Minute > 0))
			{
				dimDuration3.Value = DateTime.Today.AddHours(8);
			}
		}

		private void FormAstroDimConfig_MouseWheel(object sender, MouseEventArgs e)
		{
			// SendKeys sends to whichever control has focus, so a focused picker or level box gets
			// one key per wheel event.
			if (e.Delta > 0)
			{
				System.Windows.Forms.SendKeys.Send("{UP}");
			}
			else
			{
				System.Windows.Forms.SendKeys.Send("{DOWN}");
			}
		}

		private void FormAstroDimConfig_Shown(object sender, EventArgs e)
		{
			reset_default.BringToFront();
			Cancel.BringToFront();
			OK.BringToFront();
		}

		/// <summary>
		/// Redraws all five areas in the same order rewrite_graph uses.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			apply_area_1();
			apply_area_2();
			apply_area_3();
			apply_area_4();
			apply_area_5();
		}

		/// <summary>
		/// Redraws only when all four dim levels parse as integers within MinDimLimit to 100. A
		/// FormatException from empty or non-numeric text is swallowed, and the chart keeps its
		/// last picture. apply_area_5 also refreshes the savings figure.
		/// </summary>
		private void rewrite_graph(object sender, EventArgs e)
		{
			try 
			{
				if (Convert.ToInt32(dimLevel1.Text) < MinDimLimit || Convert.ToInt32(dimLevel1.Text) > 100) return;
				if (Convert.ToInt32(dimLevel2.Text) < MinDimLimit || Convert.ToInt32(dimLevel2.Text) > 100) return;
				if (Convert.ToInt32(dimLevel3.Text) < MinDimLimit || Convert.ToInt32(dimLevel3.Text) > 100) return;
				if (Convert.ToInt32(dimLevel4.Text) < MinDimLimit || Convert.ToInt32(dimLevel4.Text) > 100) return;
			} 
			catch
			{
				return;
			}
			apply_area_1();
			apply_area_2();
			apply_area_3();
			apply_area_4();
			apply_area_5();
		}

		/// <summary>
		/// Draws the power-on band in Series1 as a rectangle from min_allowed_start_time to the dim
		/// start, at the power-on level. Each edge is two points at the same X, so the area rises
		/// and falls vertically.
		/// </summary>
		public void apply_area_1()
		{
			int levelnom = Convert.ToInt32(this.powerOnLevel.Text);
			int add_day_day_hour = 0;
			int add_day_day_min = 0;
		
		

			int hours = dimStartTime.Value.Hour;
			int minute = dimStartTime.Value.Minute;
 
			if (hours + minute/60 >= 30)
			{
			   hours = 30;
			   minute = 0;
			}
 
			double offset_night = 0;
			double offset_day = 0;

			// min_allowed_start_time is in hours, so a location limit before 13:00 also shifts the
			// band's left edge one day to the right.
			if (min_allowed_start_time < 13)
			{
				offset_day = 1.0f;
			}

			// Evening times lie between 14:00 and midnight on the axis. An hour below 13 is taken
			// as after midnight and moved one day to the right.
			if (hours < 13)
			{
				offset_night = 1.0f;
			}
		
			// Level1 nom
			double stime_lev1 = min_allowed_start_time/24 + (add_day_day_hour*60 + add_day_day_min)/24.0/60 + offset_day;
			int	   sLev_lev1 = 0;
			double etime_lev1 = min_allowed_start_time/24 + (add_day_day_hour*60 + add_day_day_min)/24.0/60 + offset_day;
			int	   eLev_lev1 = levelnom;

			// Example: a 22:30 start gives 22/24 + 30/1440 = 0.9375, and 01:15 gives 1/24 +
			// 15/1440 + 1 ≈ 1.0521.
			double stime_lev2 = hours/24.0 + minute/24.0/60 + offset_night;
			int	   sLev_lev2 = levelnom;
			double etime_lev2 = hours/24.0 + minute/24.0/60 + offset_night;
			int	   eLev_lev2 = 0;

			chart1.Series["Series1"].Points.Clear();
			chart1.Series["Series1"].Points.AddXY(stime_lev1, sLev_lev1);
			chart1.Series["Series1"].Points.AddXY(etime_lev1, eLev_lev1);

			chart1.Series["Series1"].Points.AddXY(stime_lev2, sLev_lev2);
			chart1.Series["Series1"].Points.AddXY(etime_lev2, eLev_lev2);
		}

		/// <summary>
		/// Draws the first dim step in Series2, from the dim start to the start plus the first
		/// duration. A start dated after today gets 24 added to its hour, which reaches the same X
		/// as the one-day offset.
		/// </summary>
		public void apply_area_2()
		{
			int level = Convert.ToInt32(this.dimLevel1.Text);
			int add_day_day = 0;
			if (dimStartTime.Value.Date > DateTime.Today)
			{
				add_day_day = 24;
			}


			//------- get init time --------
			int hours = dimStartTime.Value.Hour + add_day_day;
			int minute = dimStartTime.Value.Minute;
 			
			// minute/60 is integer division, so only 60 or more minutes count. A total of 30 hours
			// or more is capped at 30, which is 06:00 next day and plots at 30/24 = 1.25.
			if (hours + minute/60 >= 30)
			{
			   hours = 30;
			   minute = 0;
			}

			//------- get end time --------
			int hours2 = dimStartTime.Value.Hour + dimDuration1.Value.Hour + add_day_day;
			// Hours and minutes are summed separately, so minutes can pass 59 and are carried by
			// the division below. For example, 22:30 plus 02:45 gives 24 h and 75 min, which plots
			// at 1 + 75/1440 ≈ 1.052, that is 01:15 next day.
			int minute2 = dimStartTime.Value.Minute +  dimDuration1.Value.Minute;

			if (hours2 + minute2/60 >= 30)
			{
				hours2 = 30;
				minute2= 0;
			}

			double offset;
			offset = 0;

			// Hours of 24 or more are already past midnight. Only an hour below 13 gets the extra
			// day.
			if (hours < 13)
			{
				offset = 1.0f;
			}

			double offset2;
			offset2 = 0;

			if (hours2 < 13)
			{
				offset2 = 1.0f;
			}



			double stime_lev1 = hours/24.0 + minute/24.0/60 + offset;
			int	   sLev_lev1 = 0;
			double etime_lev1 = hours/24.0 + minute/24.0/60 + offset;
			int	   eLev_lev1 = level; 

			double stime_lev2 = hours2/24.0 + minute2/24.0/60 + offset2;
			int	   sLev_lev2 = level; 
			double etime_lev2 = hours2/24.0 + minute2/24.0/60 + offset2;
			int	   eLev_lev2 = 0;
			
			chart1.Series["Series2"].Points.Clear();			
			chart1.Series["Series2"].Points.AddXY(stime_lev1, sLev_lev1);
			chart1.Series["Series2"].Points.AddXY(etime_lev1, eLev_lev1);

			chart1.Series["Series2"].Points.AddXY(stime_lev2, sLev_lev2);
			chart1.Series["Series2"].Points.AddXY(etime_lev2, eLev_lev2);
		}

		/// <summary>
		/// Draws the second step in Series3, from the start plus the first duration to the start
		/// plus the first two. The time arithmetic and caps match apply_area_2.
		/// </summary>
		public void apply_area_3()
		{
			int level = Convert.ToInt32 (this.dimLevel2.Text);
			int add_day_day = 0;
			
			if (dimStartTime.Value.Date > DateTime.Today)
			{
				add_day_day = 24;
			}
			//------- get init time --------
			int hours = dimStartTime.Value.Hour + dimDuration1.Value.Hour + add_day_day;
			int minute = dimStartTime.Value.Minute +  dimDuration1.Value.Minute;  

			if (hours + minute/60 >= 30)
			{
			   hours = 30;
			   minute = 0;
			}

 			//------- get end time --------
			int hours2 = dimStartTime.Value.Hour + dimDuration1.Value.Hour + dimDuration2.Value.Hour + add_day_day;
			int minute2 = dimStartTime.Value.Minute +  dimDuration1.Value.Minute + dimDuration2.Value.Minute;

			if (hours2 + minute2/60 >= 30)
			{
				hours2 = 30;
				minute2= 0;
			}


			double offset;
			offset = 0;

			if (hours < 13)
			{
				offset = 1.0f;
			}

			double offset2;
			offset2 = 0;

			if (hours2 < 13)
			{
				offset2 = 1.0f;
			}


			double stime_lev1 = hours/24.0 + minute/24.0/60 + offset;
			int	   sLev_lev1 = 0;
			double etime_lev1 = hours/24.0 + minute/24.0/60 + offset;
			int	   eLev_lev1 = level;

			double stime_lev2 = hours2/24.0 + minute2/24.0/60 + offset2;
			int	   sLev_lev2 = level;
			double etime_lev2 = hours2/24.0 + minute2/24.0/60 + offset2;
			int	   eLev_lev2 = 0;

			chart1.Series["Series3"].Points.Clear();
			chart1.Series["Series3"].Points.AddXY(stime_lev1, sLev_lev1);
			chart1.Series["Series3"].Points.AddXY(etime_lev1, eLev_lev1);

			chart1.Series["Series3"].Points.AddXY(stime_lev2, sLev_lev2);
			chart1.Series["Series3"].Points.AddXY(etime_lev2, eLev_lev2);
		}

		/// <summary>
		/// Draws the third step in Series4, from the end of the second duration to the end of the
		/// third, with the same arithmetic as apply_area_2.
		/// </summary>
		public void apply_area_4()
		{
			int level = Convert.ToInt32 (this.dimLevel3.Text);
			int add_day_day = 0;
			
			if (dimStartTime.Value.Date > DateTime.Today)
			{
				add_day_day = 24;
			}
			//------- get init time --------														
			int hours = dimStartTime.Value.Hour + dimDuration1.Value.Hour + dimDuration2.Value.Hour + add_day_day;
			int minute = dimStartTime.Value.Minute +  dimDuration1.Value.Minute + dimDuration2.Value.Minute; 

			if (hours + minute/60 >= 30)
			{
			   hours = 30;
			   minute = 0;
			}


			//------- get end time --------														
			int hours2 = dimStartTime.Value.Hour + dimDuration1.Value.Hour + dimDuration2.Value.Hour + dimDuration3.Value.Hour + add_day_day;
			int minute2 = dimStartTime.Value.Minute +  dimDuration1.Value.Minute + dimDuration2.Value.Minute + dimDuration3.Value.Minute;

			if (hours2 + minute2/60 >= 30)
			{
				hours2 = 30;
				minute2= 0;
			}

			double offset;
			offset = 0;

			if (hours < 13)
			{
				offset = 1.0f;
			}

			double offset2;
			offset2 = 0;

			if (hours2 < 13)
			{
				offset2 = 1.0f;
			}

			double stime_lev1 = hours/24.0 + minute/24.0/60 + offset;
			int	   sLev_lev1 = 0;
			double etime_lev1 = hours/24.0 + minute/24.0/60 + offset;
			int	   eLev_lev1 = level;
		
			double stime_lev2 = hours2/24.0 + minute2/24.0/60 + offset2;
			int	   sLev_lev2 = level; 
			double etime_lev2 = hours2/24.0 + minute2/24.0/60 + offset2;
			int	   eLev_lev2 = 0;

			chart1.Series["Series4"].Points.Clear();
			chart1.Series["Series4"].Points.AddXY(stime_lev1, sLev_lev1);
			chart1.Series["Series4"].Points.AddXY(etime_lev1, eLev_lev1);

			chart1.Series["Series4"].Points.AddXY(stime_lev2, sLev_lev2);
			chart1.Series["Series4"].Points.AddXY(etime_lev2, eLev_lev2);
		}
		/// <summary>
		/// Draws the last step in Series5, from the end of the third duration to powerOffMax, then
		/// refreshes the savings estimate.
		/// </summary>
		public void apply_area_5()
		{
			int level = Convert.ToInt32 (this.dimLevel4.Text);
			int add_day_day = 0;
			
			if (dimStartTime.Value.Date > DateTime.Today)
			{
				add_day_day = 24;
			}
			//------- get init time --------														
			int hours = dimStartTime.Value.Hour + dimDuration1.Value.Hour + dimDuration2.Value.Hour  + dimDuration3.Value.Hour + add_day_day;
			int minute = dimStartTime.Value.Minute +  dimDuration1.Value.Minute + dimDuration2.Value.Minute + dimDuration3.Value.Minute; 
			 
			if (hours + minute/60 >= 30)
			{
				hours = 30;
				minute = 0;
			}
 
		         //------- get end time --------
			int hours2 = 6;
			int minute2 = 0;
			  						
			if (hours + minute/60 >= 30)
			{
				hours2 = 30;
				minute2= 0;
			}
			

			double offset;
			offset = 0;

			if (hours < 13)
			{
				offset = 1.0f;
			}

			double offset2;
			offset2 = 0;

			if (hours2 < 13)
			{
				offset2 = 1.0f;
			}

			double stime_lev1 = hours/24.0 + minute/24.0/60 + offset;
			int	   sLev_lev1 = 0;
			double etime_lev1 = hours/24.0 + minute/24.0/60 + offset;
			int	   eLev_lev1 = level;
		
			double stime_lev2 = hours2/24.0 + minute2/24.0/60 + offset2;
			int	   sLev_lev2 = level; 
			double etime_lev2 = hours2/24.0 + minute2/24.0/60 + offset2;
			int	   eLev_lev2 = 0;

			// The end edge uses powerOffMax, which is already on the chart's day scale.
			stime_lev2 = etime_lev2 = powerOffMax;

			chart1.Series["Series5"].Points.Clear();
			chart1.Series["Series5"].Points.AddXY(stime_lev1, sLev_lev1);
			chart1.Series["Series5"].Points.AddXY(etime_lev1, eLev_lev1);

			chart1.Series["Series5"].Points.AddXY(stime_lev2, sLev_lev2);
			chart1.Series["Series5"].Points.AddXY(etime_lev2, eLev_lev2);

			// Savings are recomputed here, so every successful redraw refreshes textBox1.
			calc_savings();
		}



		/// <summary>
		/// True when the whole text parses as an int. No range is checked.
		/// </summary>
		bool validate_percent(TextBox textbox)
		{
			int n;
			bool isNumeric = int.TryParse(textbox.Text, out n);
			return isNumeric;
		}

		/// <summary>
		/// Checks that two HH:mm texts are valid and that the first comes strictly earlier on the
		/// evening-to-morning scale, where an hour below 13 moves one day later. 22:00 against
		/// 02:00 compares 0.9167 with 1.0833 and passes, while equal times fail.
		/// </summary>
		bool validate_time_set (TextBox textbox1, TextBox textbox2)
		{
			if (!validate_time(textbox1))
			{
				return false;
			}
			if (!validate_time(textbox2))
			{
				return false;
			}
			string[] time = textbox1.Text.Split(':');
			int hours1 = Convert.ToInt32(time[0]);
			int minute1 = Convert.ToInt32(time[1]);
			time = textbox2.Text.Split(':');
			int hours2 = Convert.ToInt32(time[0]);
			int minute2 = Convert.ToInt32(time[1]);

			double offset1;
			offset1 = 0;
			if (hours1 < 13 || hours1 > 23)
			{
				offset1 = 1.0f;
			}
			double offset2;
			offset2 = 0;
			if (hours2 < 13 || hours2 > 23)
			{
				offset2 = 1.0f;
			}

			double time1 = hours1/24.0 + minute1/24.0/60 + offset1;
			double time2 = hours2/24.0 + minute2/24.0/60 + offset2;
			if (time1 >= time2)
			{
				return false;
			}
						
			return true;
		}

		/// <summary>
		/// Accepts text with exactly one colon, integer parts on both sides, a minute from 0 to 59,
		/// and an hour from 0 to 9 or 13 to 23. Hours 10 to 12 are rejected.
		/// </summary>
		bool validate_time (TextBox textbox)
		{
			string[] time = textbox.Text.Split(':');

			if (time.Length != 2) return false;
			int o;
			if (!int.TryParse(time[0], out o) || !int.TryParse(time[1], out o)) return false;
			int hours   = Convert.ToInt32(time[0]);
			int minute = Convert.ToInt32(time[1]);
			if (minute >= 60 || minute < 0) return false; 

			int [] list = new int [] {0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23};
			if (Array.IndexOf(list, hours) == -1) 
			{
				return false;
			}
			return true;
		}

		void rewrite_graph()
		{

		}

		/// <summary>
		/// Adds the start hour and minute and the three durations onto today's midnight. So 22:30
		/// with three 2 h steps gives 28 h 30 min, which is 04:30 tomorrow. A result after 06:00
		/// tomorrow shows a message box.
		/// </summary>
		void get_n()
		{
			int hour, minute;

			hour = dimDuration1.Value.Hour + dimDuration2.Value.Hour + dimDuration3.Value.Hour + dimStartTime.Value.Hour;
			minute = dimDuration1.Value.Minute + dimDuration2.Value.Minute + dimDuration3.Value.Minute + dimStartTime.Value.Minute;

			DateTime n = DateTime.Today;
			n = n.AddHours(hour);
			n = n.AddMinutes(minute);

			DateTime c = DateTime.Today;
			c = c.AddDays(1);
			// validation 
			if (n > c.AddHours(6))
			{
				MessageBox.Show("STOP");
			}
			// end validation
		}

		/// <summary>
		/// Fills the combo box with the Name of each loaded location. Setting SelectedItem raises
		/// location_change when the selection changes. When the list is empty or the profile was
		/// read from the driver, the placeholder ---- is chosen and the savings box shows ---- %.
		/// </summary>
		public void fill_locations (string as_Location)
		{
			comboBoxLocations.Items.Clear();
			foreach (Dictionary<string, string> location_dict in location_list_obj.locations_dicts)
			{
				comboBoxLocations.Items.Add(location_dict["Name"]);   
			}
			if (comboBoxLocations.Items.Count > 0 && Profile.read_from_driver == false)
			{
				comboBoxLocations.SelectedItem = as_Location; 				
			}
			else 
			{
				comboBoxLocations.SelectedItem = "----";
				textBox1.Text = "---- %";
				Console.WriteLine("read_from_driver mode");
			}
		}

		/// <summary>
		/// Applies the chosen location's limits: the earliest allowed start comes from its earliest
		/// power-on and the end of the last step from its latest power-off. It then draws marker
		/// bands at the earliest and latest power-on and power-off times. These four values are day
		/// fractions, used directly as X values and multiplied by 24 to get hours.
		/// </summary>
		void location_change (object sender, System.EventArgs e)
		{
			Console.WriteLine("location_change");
			string location = comboBoxLocations.SelectedItem.ToString();
			// The ++++ entry clears the markers, sets a fixed 16-hour minimum and a powerOffMax of
			// 20, moves the start to 16:00, and redraws the last step.
			if (location == "++++")
			{
				Console.WriteLine("SHOULD NEVER GET HERE");
				this.chart1.Series["StartTimeMin"].Points.Clear();
				this.chart1.Series["StartTimeMax"].Points.Clear();
				this.chart1.Series["EndTimeMin"].Points.Clear();
				this.chart1.Series["EndTimeMax"].Points.Clear();
				if (Profile.as_DIMStart < 0)
				{
					this.dimStartTime.Value = DateTime.Today.AddHours(18).AddMinutes(360 + Profile.as_DIMStart);
					min_allowed_start_time = 16;
				}
				else 
				{
					this.dimStartTime.Value = DateTime.Today.AddDays(1).AddMinutes(Profile.as_DIMStart);
					min_allowed_start_time = 16;
				}
				powerOffMax = 20;
				this.dimStartTime.Value = DateTime.Today.AddHours(min_allowed_start_time).AddMinutes(0);
				Console.WriteLine("dimStartTime.Value: " + dimStartTime.Value.ToString());
				apply_area_5();
				return;
			}

			double power_on_min = location_list_obj.location_details[location].get_power_on_min();
			double power_on_max = location_list_obj.location_details[location].get_power_on_max();
			double power_off_min = location_list_obj.location_details[location].get_power_off_min();
			double power_off_max = location_list_obj.location_details[location].get_power_off_max();

			// Example: an earliest power-on of 0.75 day gives 18.0, and the start moves to 18:00
			// today.
			min_allowed_start_time = power_on_min * 24;
			Console.WriteLine("min_allowed_start_time: " + min_allowed_start_time.ToString());
			// The flag holds only for the change this assignment raises, which then skips the
			// checks; it is cleared after it, so the user's next change is checked.
			location_changed = true;
			this.dimStartTime.Value = DateTime.Today.AddHours(min_allowed_start_time).AddMinutes(0);
			// If the start already holds this value, the picker raises no event, so this line is
			// what clears the flag in that case.
			location_changed = false;
			Console.WriteLine("dimStartTime.Value: (3) " + dimStartTime.Value.ToString());

			powerOffMax = power_off_max;
			apply_area_5();

			// Each marker is a band 10 minutes wide, 10/1440 ≈ 0.0069 day. Its four points
			// alternate between the band's two edges and between 0 and 100 %.
			double time_offset = (double)10/1440;
			this.chart1.Series["StartTimeMin"].Points.Clear();
			this.chart1.Series["StartTimeMin"].Points.AddXY(power_on_min, 0);
			this.chart1.Series["StartTimeMin"].Points.AddXY(power_on_min + time_offset, 100);
			this.chart1.Series["StartTimeMin"].Points.AddXY(power_on_min, 100);
			this.chart1.Series["StartTimeMin"].Points.AddXY(power_on_min + time_offset, 0);

			this.chart1.Series["StartTimeMax"].Points.Clear();
			this.chart1.Series["StartTimeMax"].Points.AddXY(power_on_max, 0);
			this.chart1.Series["StartTimeMax"].Points.AddXY(power_on_max + time_offset, 100);
			this.chart1.Series["StartTimeMax"].Points.AddXY(power_on_max, 100);
			this.chart1.Series["StartTimeMax"].Points.AddXY(power_on_max + time_offset, 0);

			this.chart1.Series["EndTimeMin"].Points.Clear();
			this.chart1.Series["EndTimeMin"].Points.AddXY(power_off_min, 0);
			this.chart1.Series["EndTimeMin"].Points.AddXY(power_off_min + time_offset, 100);
			this.chart1.Series["EndTimeMin"].Points.AddXY(power_off_min, 100);
			this.chart1.Series["EndTimeMin"].Points.AddXY(power_off_min + time_offset, 0);

			this.chart1.Series["EndTimeMax"].Points.Clear();
			this.chart1.Series["EndTimeMax"].Points.AddXY(power_off_max, 0);
			this.chart1.Series["EndTimeMax"].Points.AddXY(power_off_max + time_offset, 100);
			this.chart1.Series["EndTimeMax"].Points.AddXY(power_off_max, 100);
			this.chart1.Series["EndTimeMax"].Points.AddXY(power_off_max + time_offset, 0);
			return;
		}

		/// <summary>
		/// Estimates the share of energy saved over every night in the location's lists, compared
		/// with 100 % all night. For each night it sums level/100 times hours: the power-on level
		/// until the dim start, each dim level for its duration, and the last level from the end of
		/// the third step to power-off. It divides the total by all night hours and subtracts that
		/// from one.
		/// </summary>
		private void calc_savings()
		{
			// Nothing is computed with no selection or with the ---- placeholder, so textBox1
			// keeps its text.
			if (comboBoxLocations.SelectedIndex == -1) return;
			if (comboBoxLocations.SelectedItem.ToString() == "----") return;
			string location = comboBoxLocations.SelectedItem.ToString();

			List<double> power_on_list = location_list_obj.location_details[location].get_power_on_list();
			List<double> power_off_list = location_list_obj.location_details[location].get_power_off_list();

			double sum = 0;
			double night_hours = 0;

			int power_on = Convert.ToInt32(powerOnLevel.Text);
			int dim1 = Convert.ToInt32(dimLevel1.Text); 
			int dim2 = Convert.ToInt32(dimLevel2.Text); 
			int dim3 = Convert.ToInt32(dimLevel3.Text); 
			int dim4 = Convert.ToInt32(dimLevel4.Text); 
			for (int x = 0; x < power_on_list.Count; x++)
			{
				double power_on_time = power_on_list[x] * 24;
				// Start hour minus that night's power-on hour. A negative result counts as 0.
				double nom_time = dimStartTime.Value.Hour + (double)dimStartTime.Value.Minute/60 - power_on_time;
				if (nom_time < 0)
				{
					nom_time = 0;
				}
				double dim_1_time = (double)dimDuration1.Value.Hour + (double)dimDuration1.Value.Minute/60;
				double dim_2_time = (double)dimDuration2.Value.Hour + (double)dimDuration2.Value.Minute/60;
				double dim_3_time = (double)dimDuration3.Value.Hour + (double)dimDuration3.Value.Minute/60;
				// Clock hour at which the last step begins, summed without wrapping, so 22:00 plus
				// three 2 h steps gives 28.
				double dim_4_time = (double)(dimStartTime.Value.Hour + dimDuration1.Value.Hour + dimDuration2.Value.Hour + dimDuration3.Value.Hour) + (double)(dimStartTime.Value.Minute + dimDuration1.Value.Minute + dimDuration2.Value.Minute + dimDuration3.Value.Minute) /60;
				double power_off_time = (power_off_list[x] * 24) - dim_4_time;

				// Worked night: power-on 0.75 day and power-off 1.25 day (18 h and 30 h), start
				// 22:00, levels 100, 60, 40, 75 and 80, and three 2 h steps. That gives 4 + 1.2 +
				// 0.8 + 1.5 + 0.8×2 = 9.1 level-hours over 12 night hours, an average of 0.758,
				// shown as about 24.17 %.
				double day_savings = ((double)power_on/100 * nom_time) + ((double)dim1/100  * dim_1_time)    + ((double)dim2/100  * dim_2_time) + ((double)dim3/100  * dim_3_time) + ((double)dim4/100    * power_off_time);
				sum = sum + day_savings;

				// Night length is summed in days and multiplied by 24 below. With empty lists it
				// stays 0 and the division yields NaN.
				night_hours = night_hours + (power_off_list[x] - power_on_list[x]);
			}
			
			double fraction = sum/(night_hours*24);

			double value = 1 - fraction;
			// The fraction is rounded to four decimals before it is scaled to percent.
			value = Math.Round(value, 4) * 100;
			textBox1.Text = value.ToString() + " %";

			return;
		}

		/// <summary>
		/// Loads the defaults of a new OTConfigProfile and keeps only the current OT_ID; the local
		/// Profile hides the field. A negative default start is decoded as midnight plus that many
		/// minutes, so -90 gives 18:00 + 270 min = 22:30. The four listed IDs get the same fixed
		/// levels and 2 h steps as in the constructor.
		/// </summary>
		private void reset_default_func()
		{
			Console.WriteLine("reset default");
			OTConfigProfile Profile = new OTConfigProfile();
			Profile.OT_ID = this.Profile.OT_ID;
			if (Profile.as_DIMStart < 0)
			{
				dimStartTime.Value = DateTime.Today.AddHours(18).AddMinutes(360 + Profile.as_DIMStart);
				Console.WriteLine("setting dimStartTime (11):" + dimStartTime.Value.ToString());
			}
			else 
			{
				dimStartTime.Value = DateTime.Today.AddDays(1).AddMinutes(Profile.as_DIMStart);
				Console.WriteLine("setting dimStartTime (12):" + dimStartTime.Value.ToString());
			}
			powerOnLevel.Text = Profile.as_levnom.ToString();
			dimLevel1.Text = Profile.as_lev1.ToString();
			dimLevel2.Text = Profile.as_lev2.ToString();
			dimLevel3.Text = Profile.as_lev3.ToString();
			dimLevel4.Text = Profile.as_lev4.ToString();
			dimDuration1.Value = DateTime.Today.AddMinutes(Profile.as_DIMDur1);
			dimDuration2.Value = DateTime.Today.AddMinutes(Profile.as_DIMDur2);
			dimDuration3.Value = DateTime.Today.AddMinutes(Profile.as_DIMDur3);

			List<int> OT_List = new List<int>();
			OT_List.Add(2050);
			OT_List.Add(2051);
			OT_List.Add(2100);
			OT_List.Add(2101);
			if (OT_List.IndexOf(Profile.OT_ID) != -1)
			{
				dimLevel1.Text = "50";
				dimLevel2.Text = "50";
				dimLevel3.Text = "50";
				dimLevel4.Text = "100";
				dimDuration1.Value = DateTime.Today.AddHours(2);
				dimDuration2.Value = DateTime.Today.AddHours(2);
				dimDuration3.Value = DateTime.Today.AddHours(2);
			}
			// Choosing this location raises location_change only when the selection changes, and
			// that call moves the start to the location's earliest allowed time.
			comboBoxLocations.SelectedItem = "Boston, MA";
		}

		void reset_default_Click(object sender, System.EventArgs e)
		{
			reset_default_func();
		}

		void Cancel_Click(object sender, EventArgs e)
		{
			apply_settings = false;
			this.Close();
		}

		/// <summary>
		/// Only the flag is set here. The caller reads it and the get_as_ values after Close.
		/// </summary>
		void OK_Click(object sender, EventArgs e)
		{
			this.apply_settings = true;
			this.Close();
		}

		/// <summary>
		/// A double-click on the chart hands it to Utility.ChartCopyToClipboard.
		/// </summary>
		private void chart_dblclick(object sender, EventArgs e)
		{
			Utility.ChartCopyToClipboard (chart1);
		}


	}
}
