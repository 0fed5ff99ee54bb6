/*
 * Pairs a holder of per-region int fields with an ordered array of Photon cloud region codes.
 */
using UnityEngine;
using ExitGames.Client.Photon;
using UnityEngine.SceneManagement;


public class _Network: MonoBehaviour
{
    public static Server server = new Server();
    public class Server
    {
        public Id id = new Id();
        /// <summary>
        /// None of these fields has an initializer, so all fifteen start at 0; their declared
        /// order, us_East through number, lines up one to one with the fifteen entries of servers.
        /// </summary>
        public class Id
        {
            public int us_East;
            public int us_West;
            public int canada;
            public int europe;
            public int australia;
            public int brazil;
            public int russia;
            public int china;
            public int taiwan;
            public int japan;
            public int korea;
            public int singapore;
            public int india;
            public int saudi_Arabia;
            public int number;
        }
    }

    /// <summary>
    /// The first two entries are both CloudRegionCode.us, so two positions share one region code.
    /// </summary>
    public static CloudRegionCode[] servers = new CloudRegionCode[]
        {
            CloudRegionCode.us, 
            CloudRegionCode.us,
            CloudRegionCode.ca,
            CloudRegionCode.eu,
            CloudRegionCode.au,
            CloudRegionCode.br,
            CloudRegionCode.ru,
            CloudRegionCode.cn,
            CloudRegionCode.tw,
            CloudRegionCode.jp,
            CloudRegionCode.kr,
            CloudRegionCode.sg,
            CloudRegionCode.@in,
            CloudRegionCode.asia,
            CloudRegionCode.bestregion
        };
}
