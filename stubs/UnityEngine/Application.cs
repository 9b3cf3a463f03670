// Stand-in for Unity's Application, NetworkReachability, Debug and Resources.
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace UnityEngine
{
    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        /// <summary>Sends OnApplicationQuit, saves PlayerPrefs and stops the loop.</summary>
        public static void Quit()
        {
            foreach (var mb in EngineLoop.Live<MonoBehaviour>()) mb.Send("OnApplicationQuit", null);
            PlayerPrefs.Save();
            EngineLoop.RequestQuit();
        }

        /// <summary>Read from this machine's network interfaces: any that is up, loopback aside.</summary>
        public static NetworkReachability internetReachability =>
            NetworkInterface.GetAllNetworkInterfaces().Any(n => n.OperationalStatus == OperationalStatus.Up &&
                n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
    }

    public static class Resources
    {
        private static readonly Dictionary<string, List<Object>> assets = new Dictionary<string, List<Object>>();

        /// <summary>Stand-in only: what Unity would pack into the build under a Resources path.</summary>
        public static void Register(string path, Object asset)
        {
            if (!assets.TryGetValue(path, out var list)) assets[path] = list = new List<Object>();
            list.Add(asset);
        }

        public static void Clear() => assets.Clear();

        public static T[] LoadAll<T>(string path) where T : Object =>
            assets.TryGetValue(path, out var list) ? list.OfType<T>().ToArray() : new T[0];
    }
}
