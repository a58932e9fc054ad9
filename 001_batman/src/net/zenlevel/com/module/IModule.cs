using System.IO;

namespace net.zenlevel.com.module {
	/// <summary>
	/// A network message: write sends its id, version and fields; read takes them back from the
	/// version on, since the receiver has already read the id to pick the module.
	/// </summary>
	public interface IModule {
		short getId();
		short getVersion();
		short getRemoteVersion();
		short getEstimatedLength();
		void read(BinaryReader input);
		void write(BinaryWriter output);
	}
}
