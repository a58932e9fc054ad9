using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

using UnityEngine;
using Debug = UnityEngine.Debug;

namespace Zenlevel.Logging
{
    /// <summary>
    /// Logging class, centralized for activating a deactivating output via channels.
    /// </summary>
    public static class HogLog
    {
        public static readonly string GENERAL_CHANNEL_TAG = "[GENERAL]";
        public static readonly string UNREGISTERED_CHANNEL_TAG = "[HogLog]";

        public static readonly string[] DefaultColors = new string[]
        {
            "<color=#FF0000>{0}</color>",
            "<color=#91006D>{0}</color>",
            "<color=#4800B6>{0}</color>",
            "<color=#FF3F00>{0}</color>",
            "<color=#DAFF24>{0}</color>",
            "<color=#006DFF>{0}</color>",
            "<color=#B6FF48>{0}</color>",
            "<color=#2400DA>{0}</color>",
            "<color=#FF9F00>{0}</color>",
            "<color=#0024FF>{0}</color>",
            "<color=#6D0091>{0}</color>",
            "<color=#FFFF00>{0}</color>",
            "<color=#91FF6D>{0}</color>",
            "<color=#48FFB6>{0}</color>",
            "<color=#0048FF>{0}</color>",
            "<color=#FF7F00>{0}</color>",
            "<color=#B60048>{0}</color>",
            "<color=#FF5F00>{0}</color>",
            "<color=#0091FF>{0}</color>",
            "<color=#6DFF91>{0}</color>",
            "<color=#00B6FF>{0}</color>",
            "<color=#24FFDA>{0}</color>",
            "<color=#FFDF00>{0}</color>",
            "<color=#FFBF00>{0}</color>",
            "<color=#DA0024>{0}</color>",
            "<color=#00FFFF>{0}</color>",
            "<color=#0000FF>{0}</color>",
            "<color=#FF1F00>{0}</color>",
        };

        static string[] _colors;
        static string[] colors
        {
            get
            {
                // A null or empty array falls back to DefaultColors, so ColorizeChannel always has
                // format strings to work with.
                if (_colors == null || _colors.Length == 0)
                {
                    _colors = DefaultColors;
                }
                return _colors;
            }
            set { _colors = value; }
        }


        static Dictionary<int, string> _activeChannels;
        static Dictionary<int, string> _cachedChannels;

        static Dictionary<int, string> activeChannels
        {
            get
            {
                if (_activeChannels == null)
                {
                    _activeChannels = new Dictionary<int, string>();
                }
                return _activeChannels;
            }
            set { _activeChannels = value; }
        }

        static Dictionary<int, string> cachedChannels
        {
            get
            {
                if (_cachedChannels == null)
                {
                    _cachedChannels = new Dictionary<int, string>();
                }
                return _cachedChannels;
            }
            set { _cachedChannels = value; }
        }


        /// <summary>
        /// Gets a value indicating whether this <see cref="Zenlevel.Logging.HogLog"/> is muted.
        /// </summary>
        /// <value><c>true</c> if is muted; otherwise, <c>false</c>.</value>
        public static bool IsMuted { get; private set; }

        /// <summary>
        /// The always show errors.
        /// </summary>
        public static bool AlwaysShowErrors { get; set; }

        /// <summary>
        /// The always show warnings.
        /// </summary>
        public static bool AlwaysShowWarnings { get; set; }

        static string currentClass
        {
            get
            {
                // Frame 0 is this getter, frame 1 the Log/LogWarning/LogError body, and frame 2
                // its caller. Shallow stacks clamp the index down, and a negative index falls back
                // to [NoClass].
                StackTrace trace = new StackTrace();
                int clientLogFrame = Mathf.Min((trace.FrameCount - 1), 2);
                if (clientLogFrame < 0)
                {
                    return "[NoClass]";
                }
                // When called through an Enum overload, frame 2 is that HogLog overload, so HogLog
                // frames are skipped to reach the real caller.
                while (clientLogFrame < trace.FrameCount - 1 && trace.GetFrame(clientLogFrame).GetMethod().DeclaringType == typeof(HogLog))
                {
                    clientLogFrame++;
                }
                return string.Format("[{0}]", trace.GetFrame(clientLogFrame).GetMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// Sets the channels.
        /// </summary>
        /// <param name="channels">Channels.</param>
        public static void SetChannels(Dictionary<int, string> channels)
        {
            // The caller's dictionary is kept by reference, so later edits to it change filtering
            // here. Mute and UnMute may swap it out.
            activeChannels = channels;
        }

        /// <summary>
        /// Sets the channel colors.
        /// </summary>
        /// <param name="hexColors">Hex colors.</param>
        public static void SetChannelColors(string[] hexColors)
        {
            colors = new string[hexColors.Length];
            for (int i = 0; i < hexColors.Length; i++)
            {
                // Each entry is hex without '#'. For example, "FF0000" becomes
                // "<color=#FF0000>{0}</color>", and the channel number is its index.
                colors[i] = FormatForHogLogColor(hexColors[i]);
            }
        }

        /// <summary>
        /// Mute all output.
        /// </summary>
        public static void Mute()
        {
            // The active map is copied before Clear so that UnMute can restore it. While muted,
            // every non-default channel fails CheckMute, and GetChannelName returns the
            // unregistered tag. A second Mute keeps the saved map.
            if (IsMuted)
            {
                return;
            }
            cachedChannels = new Dictionary<int, string>(activeChannels);
            activeChannels.Clear();
            IsMuted = true;
        }

        /// <summary>
        /// Un-mute output.
        /// </summary>
        public static void UnMute()
        {
            // Restores the saved map by reference rather than as a copy. Without a Mute before
            // it, the active channels stay as they are.
            if (!IsMuted)
            {
                return;
            }
            activeChannels = cachedChannels;
            IsMuted = false;
        }

        /// <summary>
        /// Disable output on specific channel.
        /// </summary>
        /// <param name="channel">Channel.</param>
        public static void SuppressChannel(int channel)
        {
            if (activeChannels.ContainsKey(channel))
            {
                activeChannels.Remove(channel);
            }
        }

        /// <summary>
        /// Enable output on specific channel.
        /// </summary>
        /// <param name="channel">Channel.</param>
        public static void EnableChannel(int channel, string channelTag)
        {
            // A channel that is already registered keeps its existing tag, and the new channelTag
            // is ignored.
            if (!activeChannels.ContainsKey(channel))
            {
                activeChannels.Add(channel, channelTag);
            }
        }

        /// <summary>
        /// Log the message as debug.
        /// </summary>
        /// <param name="message">Message.</param>
        /// <param name="logChannel">Log channel.</param>
        [Conditional("DEBUG")]
        public static void LogDebug(string message, Enum logChannel)
        {
            // Because of [Conditional("DEBUG")], calls to this method and the evaluation of their
            // arguments are removed from builds without DEBUG.
            Log(message, Convert.ToInt32(logChannel));
        }

        /// <summary>
        /// Logs the message as release.
        /// </summary>
        /// <param name="message">Message.</param>
        /// <param name="logChannel">Log channel.</param>
        public static void LogRelease(string message, Enum logChannel)
        {
            // The enum value becomes the channel key, so the enum's numbers must match the keys
            // given to SetChannels or EnableChannel.
            Log(message, Convert.ToInt32(logChannel));
        }

        /// <summary>
        /// Logs the warning.
        /// </summary>
        /// <param name="message">Message.</param>
        /// <param name="logChannel">Log channel.</param>
        public static void LogWarning(string message, Enum logChannel)
        {
            LogWarning(message, Convert.ToInt32(logChannel));
        }

        /// <summary>
        /// Logs the error.
        /// </summary>
        /// <param name="message">Message.</param>
        /// <param name="logChannel">Log channel.</param>
        public static void LogError(string message, Enum logChannel)
        {
            LogError(message, Convert.ToInt32(logChannel));
        }

        /// <summary>
        /// Log the specified message.
        /// </summary>
        /// <param name="message">Message.</param>
        /// <param name="logChannel">Log channel.</param>
        public static void Log(string message, int logChannel = -1)
        {
            if (CheckMute(logChannel))
            {
                return;
            }

            // The message becomes tag, class, then text, and the whole line is coloured by
            // channel. For example, "[AI][Enemy] spotted" on channel 3 is wrapped in colors[3].
            Debug.Log(ColorizeChannel(string.Format("{0}{1} {2}", GetChannelName(logChannel), currentClass, message), logChannel));
        }

        /// <summary>
        /// Logs the warning.
        /// </summary>
        /// <param name="Msg">Message.</param>
        /// <param name="logChannel">Log channel.</param>
        public static void LogWarning(string Msg, int logChannel = -1)
        {
            // A warning bypasses mute or channel filtering only when AlwaysShowWarnings is set.
            // During mute its tag then reads as the unregistered tag, because the active map is
            // empty.
            if (CheckMute(logChannel) && !AlwaysShowWarnings)
            {
                return;
            }

            // Only the message is channel-coloured here. The prefix and tags stay yellow.
            Debug.LogWarning(string.Format("<color=yellow>WARNING: {0}{1}</color> {2}",
                GetChannelName(logChannel), currentClass, ColorizeChannel(Msg, logChannel)));
        }

        /// <summary>
        /// Logs the error.
        /// </summary>
        /// <param name="Msg">Message.</param>
        /// <param name="logChannel">Log channel.</param>
        public static void LogError(string Msg, int logChannel = -1)
        {
            // Errors follow the same rule, gated by AlwaysShowErrors.
            if (CheckMute(logChannel) && !AlwaysShowErrors)
            {
                return;
            }

            Debug.LogError(string.Format("<color=red>ERROR: {0}{1}</color> {2}",
                GetChannelName(logChannel), currentClass, ColorizeChannel(Msg, logChannel)));
        }

        /// <summary>
        /// Gets the channel name.
        /// </summary>
        /// <returns>The channel name.</returns>
        /// <param name="channel">Channel.</param>
        static string GetChannelName(int channel)
        {
            if (activeChannels.ContainsKey(channel))
            {
                // Returns the tag exactly as registered; no brackets are added.
                return activeChannels[channel];
            }
            return UNREGISTERED_CHANNEL_TAG;
        }

        /// <summary>
        /// Check for mute and filter out log channels.
        /// </summary>
        /// <returns><c>true</c> if output is suppressed, <c>false</c> otherwise.</returns>
        /// <param name="logChannel">Log channel.</param>
        static bool CheckMute(int logChannel)
        {
            // Channel -1 passes the channel filter and is held back only by mute. Any other
            // channel must be in the active map.
            return (logChannel != -1 && !activeChannels.ContainsKey(logChannel)) || IsMuted;
        }

        /// <summary>
        /// Colorize message.
        /// </summary>
        /// <returns>The channel.</returns>
        /// <param name="msg">Message.</param>
        /// <param name="channel">Channel.</param>
        static string ColorizeChannel(string msg, int channel)
        {
            // Only channels 0 to Length-1 are coloured. With the 28 defaults that is 0 to 27;
            // -1 and larger numbers come out uncoloured.
            if (channel > -1 && channel < colors.Length)
            {
                return string.Format(colors[channel], msg);
            }
            return msg;
        }

        /// <summary>
        /// returns the HoglogColor from an hex convert.
        /// </summary>
        /// <returns>The hex color.</returns>
        /// <param name="hexColor">Hex color.</param>
        static string FormatForHogLogColor(string hexColor)
        {
            // The {0} placeholder is kept in the result for later string.Format in
            // ColorizeChannel.
            return "<color=#" + hexColor + ">{0}</color>";
        }
    }
}
