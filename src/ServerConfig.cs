/// <summary>
/// Made once by GL.InitManagers (GL.ServerCfg). The server URL itself is set by HttpNetworkManager.Init.
/// </summary>
public class ServerConfig
{
}
