namespace net.zenlevel.com.module {
	/// <summary>
	/// Makes the module for an id read off the wire, or null for an unknown id.
	/// </summary>
	public interface IModuleFactory {
		IModule createInstance(short id);
		short getVersion();
	}
}
