/*
 * Drives a test screen that sends seven channel power values through control. Joystick commands
 * set Xval and Yval, and SetPowerValues mixes these into Ch1Power and Ch2Power through a dead
 * zone. Each pair of button commands sets one channel to plus or minus buttonPower on press and
 * back to zero on release. The constructor starts a repeating timer that compares the seven
 * channel properties with the last values it sent and calls control.SetChannels only when one
 * differs. Feedback changes and Bluetooth disconnect events choose the battery image name, and an
 * alert appears when the state becomes low or dead.
 */
using System;
using FreshMvvm;
using ToyDozerApp.Logics;
using Xamarin.Forms;
using Parameters;
using Portable.Common.Communication.Bluetooth;
using Acr.UserDialogs;

namespace ToyDozerApp.PageModels
{
	internal class TestModePageModel : FreshBasePageModel
	{
		/// <summary>
		/// This is the timer interval in milliseconds used by StartSending. Channel changes made
		/// between ticks are not sent one by one; only the values present at a tick go out.
		/// </summary>
		private const int JOYSTICK_PARAMETER_SEND_PERIOD = 400;
		IControl control;
		public IFeedback FeedBack;
		IUserDialogs _userDialogs;
		IBluetoothConnectionManager _bluetooth;

		const string batteryFull = "BatteryFull.png";
		const string batteryLow = "BatteryLow.png";
		const string batteryDead = "BatteryDead.png";
		const string batteryUnknown = "BatteryUnknown.png";  

		public TestModePageModel(IControl paramControl, IFeedback paramFeedback, IUserDialogs userDialogs, IBluetoothConnectionManager bluetooth)
		{
			control = paramControl;
			FeedBack = paramFeedback;
			_bluetooth = bluetooth;

			// Any feedback property change recomputes the battery image. Losing or dropping the
			// Bluetooth link resets it to the unknown image, which shows no alert.
			FeedBack.PropertyChanged += FeedBack_PropertyChanged;
			_bluetooth.BluetoothDisconnected += (sender, e) =>
			{
				BatterySource = batteryUnknown;
			};
			_bluetooth.BluetoothConnectionLost += (sender, e) =>
			{
				BatterySource = batteryUnknown;
			};
			_userDialogs = userDialogs;
			// Sending starts as soon as the page model is built. The timer keeps running every
			// period for as long as its callback returns true.
			StartSending();
		}

		void UpdateBatterySource()
		{
			// Dead takes precedence over low. If FeedBack reports both, the dead image is chosen
			// and only its alert appears; if it reports neither, the full image is used.
			BatterySource = FeedBack.DeadBattery
				? batteryDead
				: FeedBack.LowBattery ? batteryLow : batteryFull;
		}

		void FeedBack_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Every property name falls to the default case, so any change on FeedBack
			// re-evaluates the battery state, whatever its name.
			switch (e.PropertyName)
			{
				default:
					UpdateBatterySource();
					break;

			}
		}

		/// <summary>
		/// These are the dead-zone and snap limits used by AdjustToThreshold, plus the magnitude
		/// that the hold buttons apply to their channel.
		/// </summary>
		double bottomThreshold = 20;
		double topThreshold = 20;
		double buttonPower = 90;

		string _batterySource = batteryUnknown;
		public string BatterySource
		{
			get { return _batterySource; }
			set
			{
				// The equality check comes first, so an alert is shown only on the transition into
				// low or dead. It does not repeat while the value stays the same.
				if (value == _batterySource)
					return;
				else if (value == batteryLow)
				{
					_userDialogs.Alert("Recharge battery now.", "Battery Low!");
				}
				else if (value == batteryDead)
				{
					_userDialogs.Alert("Recharge battery now.", "Battery Dead!");
				}
				_batterySource = value;
				RaisePropertyChanged();
			}
		}

		double _ch0Power;
		public double Ch0Power
		{
			get
			{
				return _ch0Power;
			}
			set
			{
				// Only the exact endpoints 100 and -100 are pulled in to 99 and -99. Any other
				// value, including one beyond that range, is stored unchanged. A repeated value
				// raises no notification, and every channel setter below follows the same rule.
				var selectedValue = value == -100 ? -99 : value == 100 ? 99 : value;
				if (_ch0Power == selectedValue)
				{
					return;
				}
				_ch0Power = selectedValue;
				RaisePropertyChanged();
			}
		}

		double _ch1Power;
		public double Ch1Power
		{
			get
			{
				return _ch1Power;
			}
			set
			{
				var selectedValue = value == -100 ? -99 : value == 100 ? 99 : value;
				if (_ch1Power == selectedValue)
				{
					return;
				}
				_ch1Power = selectedValue;
				RaisePropertyChanged();
			}
		}

		double _ch2Power;
		public double Ch2Power
		{
			get
			{
				return _ch2Power;
			}
			set
			{
				var selectedValue = value == -100 ? -99 : value == 100 ? 99 : value;
				if (_ch2Power == selectedValue)
				{
					return;
				}
				_ch2Power = selectedValue;
				RaisePropertyChanged();
			}
		}

		double _ch3Power;
		public double Ch3Power
		{
			get
			{
				return _ch3Power;
			}
			set
			{
				var selectedValue = value == -100 ? -99 : value == 100 ? 99 : value;
				if (_ch3Power == selectedValue)
				{
					return;
				}
				_ch3Power = selectedValue;
				RaisePropertyChanged();
			}
		}

		double _ch4Power;
		public double Ch4Power
		{
			get
			{
				return _ch4Power;
			}
			set
			{
				var selectedValue = value == -100 ? -99 : value == 100 ? 99 : value;
				if (_ch4Power == selectedValue)
				{
					return;
				}
				_ch4Power = selectedValue;
				RaisePropertyChanged();
			}
		}

		double _ch5Power;
		public double Ch5Power
		{
			get
			{
				return _ch5Power;
			}
			set
			{
				var selectedValue = value == -100 ? -99 : value == 100 ? 99 : value;
				if (_ch5Power == selectedValue)
				{
					return;
				}
				_ch5Power = selectedValue;
				RaisePropertyChanged();
			}
		}

		double _ch6Power;
		public double Ch6Power
		{
			get
			{
				return _ch6Power;
			}
			set
			{
				var selectedValue = value == -100 ? -99 : value == 100 ? 99 : value;
				if (_ch6Power == selectedValue)
				{
					return;
				}
				_ch6Power = selectedValue;
				RaisePropertyChanged();
			}
		}

		double _xval;
		public double Xval
		{
			get { return _xval; }
			set
			{
				// The check compares against the negated value that would be stored.
				if (_xval == -1 * value)
					return;
				_xval = -1 * value;

				// Each change to either axis recomputes both drive channels from the current pair
				// of stored values.
				SetPowerValues();
			}
		}

		double _yval;
		public double Yval
		{
			get { return _yval; }
			set
			{
				if (_yval == -1 * value)
					return;
				_yval = -1 * value;
				SetPowerValues();
			}
		}

		void SetPowerValues()
		{
			// Mixes the two axes into right and left, then into their average (ch1) and
			// half-difference (ch2). With Xval 0 and Yval 50, right = 100*0.5+50 = 100 and left =
			// 50*0+0 = 0, so ch1 and ch2 are both 50. With Xval 50 and Yval 0, right is 0 and left
			// is 100, giving ch1 50 and ch2 -50. With both at 100, ch1 is 100, and the Ch1Power
			// setter stores 99.
			var right = ((100 - Math.Abs(Xval)) * (Yval / 100) + Yval);
			var left = ((100 - Math.Abs(Yval)) * (Xval / 100) + Xval);

			var ch2Power = (right - left) / 2;
			var ch1Power = (right + left) / 2;

			Ch2Power = AdjustToThreshold(ch2Power);
			Ch1Power = AdjustToThreshold(ch1Power);
		}

		double AdjustToThreshold(double power)
		{
			// Magnitudes at or below bottomThreshold map to 0. Magnitudes strictly between
			// bottomThreshold and topThreshold are lifted to topThreshold, keeping the sign, and
			// larger magnitudes pass through. With both thresholds at 20 the lifting band is
			// empty, so 15, 20 and -18 become 0, while 25 stays 25.
			if (power == 0)
				return power;

			if (power > 0)
			{
				if (power <= bottomThreshold)
				{
					power = 0;
				}
				else if(power > bottomThreshold && power < topThreshold)
				{
					power = topThreshold;
				}
			}
			else if (power < 0)
			{
				if (power >= -bottomThreshold)
				{
					power = 0;
				}
				else if (power < -bottomThreshold && power > -topThreshold)
				{
					power = -topThreshold;
				}
			}

			return power;
		}

		void StartSending()
		{
			// The timer callback captures these locals, which hold the last values sent. Because
			// they start at 0, nothing is sent until some channel becomes nonzero.
			double ch0 = 0;
			double ch1 = 0;
			double ch2 = 0;
			double ch3 = 0;
			double ch4 = 0;
			double ch5 = 0;
			double ch6 = 0;

			// Device.StartTimer runs the callback on the main thread once per period.
			Device.StartTimer(TimeSpan.FromMilliseconds(JOYSTICK_PARAMETER_SEND_PERIOD), () =>
			{
				if (ch0 != this.Ch0Power
					|| ch1 != this.Ch1Power
					|| ch2 != this.Ch2Power
					|| ch3 != this.Ch3Power
					|| ch4 != this.Ch4Power
					|| ch5 != this.Ch5Power
					|| ch6 != this.Ch6Power)
				{
					ch0 = this.Ch0Power;
					ch1 = this.Ch1Power;
					ch2 = this.Ch2Power;
					ch3 = this.Ch3Power;
					ch4 = this.Ch4Power;
					ch5 = this.Ch5Power;
					ch6 = this.Ch6Power;

					// All seven values are sent together even if only one changed, and the
					// snapshot is updated before the call.
					this.control.SetChannels(ch0, ch1, ch2, ch3, ch4, ch5, ch6);
				}
				// Returning true keeps the timer repeating.
				return true;
			});
		}

		#region command
		Command _bluetoothPressedCommand;
		public Command BluetoothPressedCommand
		{
			get
			{
				// The command is created on first access, and the same instance is returned
				// afterwards. Every command property below follows this pattern.
				_bluetoothPressedCommand = _bluetoothPressedCommand ?? new Command(() =>
				{
					BluetoothPressedPressed();
				});
				return _bluetoothPressedCommand;
			}
		}

		async void BluetoothPressedPressed()
		{
			await CoreMethods.PushPageModel<ScanPageModel>(true);
		}


		Command _onJoystickXChanged;
		public Command OnJoystickXChanged
		{
			get
			{
				_onJoystickXChanged = _onJoystickXChanged ?? new Command((e) =>
				{
					// The parameter is unboxed as sbyte, so it must arrive as a boxed sbyte in the
					// range -128 to 127; any other type throws InvalidCastException. The Xval
					// setter then stores the negated value.
					this.Xval = System.Convert.ToDouble((sbyte)e);
				});
				return _onJoystickXChanged;
			}
		}

		Command _onJoystickYChanged;
		public Command OnJoystickYChanged
		{
			get
			{
				_onJoystickYChanged = _onJoystickYChanged ?? new Command((e) =>
				{
					this.Yval = System.Convert.ToDouble((sbyte)e);
				});
				return _onJoystickYChanged;
			}
		}

		#region prevent checker
		Command _rearHeightUpPressedCommand;
		public Command RearHeightUpPressedCommand
		{
			get
			{
				_rearHeightUpPressedCommand = _rearHeightUpPressedCommand ?? new Command(() =>
				{
					RearHeightUpPressed();
				});
				return _rearHeightUpPressedCommand;
			}
		}
		/// <summary>
		/// The height buttons drive Ch0. Up applies -buttonPower (-90) and down applies +90, and
		/// each release returns the channel to 0 for the timer to send.
		/// </summary>
		void RearHeightUpPressed()
		{
			Ch0Power = -buttonPower;
		}

		Command _rearHeightUpReleasedCommand;
		public Command RearHeightUpReleasedCommand
		{
			get
			{
				_rearHeightUpReleasedCommand = _rearHeightUpReleasedCommand ?? new Command(() =>
				{
					RearHeightUpReleased();
				});
				return _rearHeightUpReleasedCommand;
			}
		}
		void RearHeightUpReleased()
		{
			Ch0Power = 0;
		}

		Command _rearHeightDownPressedCommand;
		public Command RearHeightDownPressedCommand
		{
			get
			{
				_rearHeightDownPressedCommand = _rearHeightDownPressedCommand ?? new Command(() =>
				{
					RearHeightDownPressed();
				});
				return _rearHeightDownPressedCommand;
			}
		}
		void RearHeightDownPressed()
		{
			Ch0Power = buttonPower;
		}

		Command _rearHeightDownReleasedCommand;
		public Command RearHeightDownReleasedCommand
		{
			get
			{
				_rearHeightDownReleasedCommand = _rearHeightDownReleasedCommand ?? new Command(() =>
				{
					RearHeightDownReleased();
				});
				return _rearHeightDownReleasedCommand;
			}
		}
		void RearHeightDownReleased()
		{
			Ch0Power = 0;
		}

		Command _rearAngleUpPressedCommand;
		public Command RearAngleUpPressedCommand
		{
			get
			{
				_rearAngleUpPressedCommand = _rearAngleUpPressedCommand ?? new Command(() =>
				{
					RearAngleUpPressed();
				});
				return _rearAngleUpPressedCommand;
			}
		}
		/// <summary>
		/// The angle buttons work the same way on Ch5: up applies -90, down applies +90, and
		/// release sets 0.
		/// </summary>
		void RearAngleUpPressed()
		{
			Ch5Power = -buttonPower;
		}

		Command _rearAngleUpReleasedCommand;
		public Command RearAngleUpReleasedCommand
		{
			get
			{
				_rearAngleUpReleasedCommand = _rearAngleUpReleasedCommand ?? new Command(() =>
				{
					RearAngleUpReleased();
				});
				return _rearAngleUpReleasedCommand;
			}
		}
		void RearAngleUpReleased()
		{
			Ch5Power = 0;
		}

		Command _rearAngleDownPressedCommand;
		public Command RearAngleDownPressedCommand
		{
			get
			{
				_rearAngleDownPressedCommand = _rearAngleDownPressedCommand ?? new Command(() =>
				{
					RearAngleDownPressed();
				});
				return _rearAngleDownPressedCommand;
			}
		}
		void RearAngleDownPressed()
		{
			Ch5Power = buttonPower;
		}

		Command _rearAngleDownReleasedCommand;
		public Command RearAngleDownReleasedCommand
		{
			get
			{
				_rearAngleDownReleasedCommand = _rearAngleDownReleasedCommand ?? new Command(() =>
				{
					RearAngleDownReleased();
				});
				return _rearAngleDownReleasedCommand;
			}
		}
		void RearAngleDownReleased()
		{
			Ch5Power = 0;
		}

		Command _bucketUpPressedCommand;
		public Command BucketUpPressedCommand
		{
			get
			{
				_bucketUpPressedCommand = _bucketUpPressedCommand ?? new Command(() =>
				{
					BucketUpPressed();
				});
				return _bucketUpPressedCommand;
			}
		}
		/// <summary>
		/// The bucket buttons work the same way on Ch3: up applies -90, down applies +90, and
		/// release sets 0.
		/// </summary>
		void BucketUpPressed()
		{
			Ch3Power = -buttonPower;
		}

		Command _bucketUpReleasedCommand;
		public Command BucketUpReleasedCommand
		{
			get
			{
				_bucketUpReleasedCommand = _bucketUpReleasedCommand ?? new Command(() =>
				{
					BucketUpReleased();
				});
				return _bucketUpReleasedCommand;
			}
		}
		void BucketUpReleased()
		{
			Ch3Power = 0;
		}

		Command _bucketDownPressedCommand;
		public Command BucketDownPressedCommand
		{
			get
			{
				_bucketDownPressedCommand = _bucketDownPressedCommand ?? new Command(() =>
				{
					BucketDownPressed();
				});
				return _bucketDownPressedCommand;
			}
		}
		void BucketDownPressed()
		{
			Ch3Power = buttonPower;
		}

		Command _bucketDownReleasedCommand;
		public Command BucketDownReleasedCommand
		{
			get
			{
				_bucketDownReleasedCommand = _bucketDownReleasedCommand ?? new Command(() =>
				{
					BucketDownReleased();
				});
				return _bucketDownReleasedCommand;
			}
		}
		void BucketDownReleased()
		{
			Ch3Power = 0;
		}

		Command _resetPressedCommand;
		public Command ResetPressedCommand
		{
			get
			{
				_resetPressedCommand = _resetPressedCommand ?? new Command(() =>
				{
					ResetPressed();
				});
				return _resetPressedCommand;
			}
		}
		void ResetPressed()
		{
			// control.Reset is called right away, and the next timer tick then sends all zeros
			// through SetChannels unless the last values sent were already zero. Xval and Yval
			// keep their stored values, so the next joystick change recomputes Ch1 and Ch2 from
			// them.
			Ch0Power = 0;
			Ch1Power = 0;
			Ch2Power = 0;
			Ch3Power = 0;
			Ch4Power = 0;
			Ch5Power = 0;
			Ch6Power = 0;

			control.Reset();
		}
		#endregion

		#endregion
	}
}
