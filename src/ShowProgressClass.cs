/*
 * Maps a position in the caller's units between min and max onto a 0–100 bar on a ProgressDialog,
 * and fills its progress label with elapsed and estimated remaining time. The caller sets min and
 * max, calls Start, then moves forward with SetPos or Step; each move goes through Refresh, which
 * limits how often the form is redrawn.
 */
using System;
using System.Windows.Forms;

namespace PelriRia.SCF {
	public class ShowProgressClass {
		private DateTime previousProgressChange = DateTime.Now;
		private DateTime startingTime;

		public ProgressDialog form;
		public string operationText;
		public double min, max, pos;
		private int currentPos;
		private int total;

		public ShowProgressClass(ProgressDialog progressForm) {
			try {
				form = progressForm;
				// The form's bar always spans 0 to 100; min and max here are in the caller's
				// units.
				form.SetMax(100);
				form.SetMin(0);
			} catch (Exception e) {
				string str = string.Format("Message: {0}\n\nStackTrace:\n{1}", e.Message, e.StackTrace);
				MessageBox.Show(str, e.Source);
			}
		}

		public void Step() {
			SetPos((int)pos + 1);
		}

		public void SetPos(int p) {
			try {
				pos = p;
				Refresh();
			} catch (Exception e) {
				string str = string.Format("Message: {0}\n\nStackTrace:\n{1}", e.Message, e.StackTrace);
				MessageBox.Show(str, e.Source);
			}
		}

		public void Start() {
			// Call this before setting positions, because elapsed and remaining times are counted
			// from this moment.
			startingTime = DateTime.Now;
		}


		/// <summary>
		/// Redraws at most about once a second, and always once pos reaches max. Example: min 0,
		/// max 200, pos 50 gives 50/200*100+1 = 26; anything over 100 is clamped.
		/// </summary>
		private void Refresh() {

			int barSize = 100;
			// previousProgressChange starts at construction, so the first redraw waits about a
			// second unless the bar is already past full.
			TimeSpan ts = (System.DateTime.Now - previousProgressChange);
			total = (int)Math.Abs(this.max - this.min);
			int currentPos = (int)(((pos - min) / total) * barSize + 1);
			if (ts.TotalSeconds >= 1 || currentPos > barSize) {
				this.currentPos = currentPos;
				if (this.currentPos > barSize) {
					this.currentPos = barSize;
				}
				form.SetPos(this.currentPos);

				this.SetProgressText();
				previousProgressChange = DateTime.Now;
			}
		}

		

		private void SetProgressText() {
			form.SetProgressText(MakeProgressText());
		}

		private string MakeProgressText() {
			string progressText = Utils.getString("ProgressString");

			TimeSpan timeSpentSpanValue = CalcElapsedTime();
			TimeSpan remainingTimeSpanValue = CalcRemainingTime();
			
			// TimeSpan.Hours excludes whole days, so 25 hours shows as 01; %HOURS% cannot match
			// inside %HOURS2%, so the order of replacement does not matter.
			progressText = progressText.Replace("%HOURS%", timeSpentSpanValue.Hours.ToString("00"));
			progressText = progressText.Replace("%MINUTES%", timeSpentSpanValue.Minutes.ToString("00"));
			progressText = progressText.Replace("%SECONDS%", timeSpentSpanValue.Seconds.ToString("00"));

			progressText = progressText.Replace("%HOURS2%", remainingTimeSpanValue.Hours.ToString("00"));
			progressText = progressText.Replace("%MINUTES2%", remainingTimeSpanValue.Minutes.ToString("00"));
			progressText = progressText.Replace("%SECONDS2%", remainingTimeSpanValue.Seconds.ToString("00"));

			return progressText;
		}

		private System.TimeSpan CalcRemainingTime() {
			double remainingSeconds,unitsPerSecond;
			TimeSpan timeComplete = CalcElapsedTime();
			int position = (int)(pos - min);
			int length = (int)(max - min);
			// Example: min 0, max 200 and pos 50 after 10 seconds give 5 units per second and 150
			// / 5 = 30 seconds left; a rate of zero becomes 0.1 so the division below is not by
			// zero.
			unitsPerSecond = position / timeComplete.TotalSeconds;
			if (0 == unitsPerSecond) {
				unitsPerSecond = 0.1;
			}
			TimeSpan timeRemaining = new TimeSpan(0);
			// At or past the end the remaining time is zero.
			if (length > position) {
				remainingSeconds = ((length - position) /  unitsPerSecond);
				if (remainingSeconds < 0) remainingSeconds = 0;
				timeRemaining = TimeSpan.FromSeconds((int)remainingSeconds);
			}
			return timeRemaining;
		}

		private System.TimeSpan CalcElapsedTime() {
			return DateTime.Now - startingTime;
		}

	}
}
