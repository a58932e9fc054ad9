/*
 * Encodes one login message into memory and decodes it as a receiver would, logging the hex bytes
 * and then the decoded fields on channel 0. The module factory is picked by the leading id short,
 * and only after that does the chosen module read the rest of the bytes.
 */
using System;
using System.IO;
using net.zenlevel.com.module;
using net.zenlevel.batman.core.network.login;
using net.zenlevel.batman.hog.com.module;
using Zenlevel.Logging;

namespace Example {
	/// <summary>
	/// Sends a login as a client does and reads it back as the receiver would, logging both sides.
	/// Arguments: zenlevelId apiToken avatarId offsetInHours.
	/// </summary>
	public static class Program {
		const int NETWORK_CHANNEL = 0;

		public static void Main(string[] args) {
			HogLog.EnableChannel(NETWORK_CHANNEL, "[NETWORK]");
			// Any argument count other than four falls back to the defaults. sbyte.Parse throws if
			// the offset is not a whole number from -128 to 127.
			LoginModule login = args.Length == 4
				? new LoginModule(args[0], args[1], args[2], sbyte.Parse(args[3]))
				: new LoginModule("player-1", "token-1", "avatar-1", 1);

			MemoryStream stream = new MemoryStream();
			login.write(new BinaryWriter(stream));
			byte[] bytes = stream.ToArray();
			HogLog.Log(string.Format("sent {0} bytes: {1}", bytes.Length, Convert.ToHexString(bytes)), NETWORK_CHANNEL);

			BinaryReader input = new BinaryReader(new MemoryStream(bytes));
			IModule received = ModuleFactory.get().createInstance(input.ReadInt16());
			received.read(input);
			LoginModule decoded = (LoginModule)received;
			HogLog.Log(string.Format("received {0}: zenlevelId={1} apiToken={2} avatarId={3} utcTimeZoneOffsetInHours={4}",
				received.GetType().Name, decoded.zenlevelId, decoded.apiToken, decoded.avatarId, decoded.utcTimeZoneOffsetInHours), NETWORK_CHANNEL);
		}
	}
}
