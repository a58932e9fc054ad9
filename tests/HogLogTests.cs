/*
 * Tests the logger by capturing what it prints. The constructor resets its static settings to
 * channel 3 labelled "[AI]", default colors and no forced warnings or errors. It then points
 * Console.Out and Console.Error at string writers, and Dispose puts the console back. Expected
 * lines hold the channel label, the test class name in brackets and the message, wrapped in a
 * color tag for the channel. Warnings and errors add a yellow or red prefix.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;
using Zenlevel.Logging;

namespace Tests {
	// HogLog keeps static state, so its tests stay in this one class and run one at a time.
	public class HogLogTests : IDisposable {
		/// <summary>
		/// Ai is 3 so it matches the channel set up in the constructor. General is 0, which is not
		/// enabled, so logs on it print nothing.
		/// </summary>
		public enum Channel {
			General,
			Ai = 3
		}

		readonly TextWriter consoleOut = Console.Out;
		readonly TextWriter consoleError = Console.Error;
		readonly StringWriter output = new StringWriter();
		readonly StringWriter error = new StringWriter();

		public HogLogTests() {
			HogLog.UnMute();
			// Replacing the channel set here undoes channels an earlier test enabled, such as 5 in
			// ChannelLogging, which WarningsAndErrors expects to be filtered.
			HogLog.SetChannels(new Dictionary<int, string> { { 3, "[AI]" } });
			HogLog.SetChannelColors(new string[0]);
			HogLog.AlwaysShowWarnings = false;
			HogLog.AlwaysShowErrors = false;
			Console.SetOut(output);
			Console.SetError(error);
		}

		public void Dispose() {
			Console.SetOut(consoleOut);
			Console.SetError(consoleError);
		}

		/// <summary>
		/// Returns all text printed to both streams since the last call, empties them and turns
		/// line endings into \n so the expected strings hold on any platform.
		/// </summary>
		string Printed() {
			string printed = output.ToString() + error.ToString();
			output.GetStringBuilder().Clear();
			error.GetStringBuilder().Clear();
			return printed.Replace(Environment.NewLine, "\n");
		}

		[Fact]
		public void ChannelLogging() {
			HogLog.Log("spotted", 3);
			Assert.Equal("<color=#FF3F00>[AI][HogLogTests] spotted</color>\n", Printed());
			HogLog.Log("unheard", 5);
			Assert.Equal("", Printed());
			// With no channel the line always prints, labelled "[HogLog]" and without a color tag.
			HogLog.Log("always");
			Assert.Equal("[HogLog][HogLogTests] always\n", Printed());
			HogLog.EnableChannel(5, "[UI]");
			HogLog.Log("shown", 5);
			Assert.Equal("<color=#006DFF>[UI][HogLogTests] shown</color>\n", Printed());
			HogLog.SuppressChannel(3);
			HogLog.Log("suppressed", 3);
			Assert.Equal("", Printed());
		}

		[Fact]
		public void WarningsAndErrors() {
			HogLog.LogWarning("low", 3);
			Assert.Equal("<color=yellow>WARNING: [AI][HogLogTests]</color> <color=#FF3F00>low</color>\n", output.ToString());
			Printed();
			HogLog.LogError("failed", 3);
			Assert.Equal("<color=red>ERROR: [AI][HogLogTests]</color> <color=#FF3F00>failed</color>\n", error.ToString());
			Printed();
			HogLog.LogWarning("filtered", 5);
			HogLog.LogError("filtered", 5);
			Assert.Equal("", Printed());
			// AlwaysShowWarnings lets a warning on disabled channel 5 through under the "[HogLog]"
			// label, yet still in that channel's color. Errors stay filtered.
			HogLog.AlwaysShowWarnings = true;
			HogLog.LogWarning("through", 5);
			HogLog.LogError("filtered", 5);
			Assert.Equal("<color=yellow>WARNING: [HogLog][HogLogTests]</color> <color=#006DFF>through</color>\n", Printed());
			HogLog.AlwaysShowErrors = true;
			// A forced error prints even while muted. On channel -1 the message gets no color tag.
			HogLog.Mute();
			HogLog.LogError("through", -1);
			Assert.Equal("<color=red>ERROR: [HogLog][HogLogTests]</color> through\n", error.ToString());
		}

		[Fact]
		public void MuteAndUnMute() {
			HogLog.Mute();
			HogLog.Log("quiet", 3);
			HogLog.Log("quiet");
			HogLog.LogWarning("quiet", 3);
			HogLog.LogError("quiet", 3);
			Assert.Equal("", Printed());
			HogLog.UnMute();
			HogLog.Log("back", 3);
			Assert.Equal("<color=#FF3F00>[AI][HogLogTests] back</color>\n", Printed());
		}

		[Fact]
		public void ChannelColors() {
			HogLog.SetChannels(new Dictionary<int, string> { { 0, "[A]" }, { 1, "[B]" }, { 2, "[C]" }, { 27, "[Z]" } });
			HogLog.Log("last default", 27);
			Assert.Equal("<color=#FF1F00>[Z][HogLogTests] last default</color>\n", Printed());
			// Channels 0 and 1 take the given colors in order. Channel 2 lies past the end of the
			// array and prints without a color tag.
			HogLog.SetChannelColors(new[] { "112233", "445566" });
			HogLog.Log("first", 0);
			HogLog.Log("last", 1);
			HogLog.Log("plain", 2);
			Assert.Equal("<color=#112233>[A][HogLogTests] first</color>\n<color=#445566>[B][HogLogTests] last</color>\n[C][HogLogTests] plain\n", Printed());
		}

		[Fact]
		public void EnumChannels() {
			HogLog.LogRelease("release", Channel.Ai);
			HogLog.LogDebug("debug", Channel.Ai);
			HogLog.LogRelease("unheard", Channel.General);
			Assert.Equal("<color=#FF3F00>[AI][HogLogTests] release</color>\n<color=#FF3F00>[AI][HogLogTests] debug</color>\n", Printed());
			HogLog.LogWarning("warning", Channel.Ai);
			Assert.Equal("<color=yellow>WARNING: [AI][HogLogTests]</color> <color=#FF3F00>warning</color>\n", Printed());
			HogLog.LogError("error", Channel.Ai);
			Assert.Equal("<color=red>ERROR: [AI][HogLogTests]</color> <color=#FF3F00>error</color>\n", error.ToString());
		}
	}
}
