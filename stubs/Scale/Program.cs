// Runs the stand-in CY scale (StandInScale) as a console program: `mono Scale.exe [port]`, default port 5001.
// Each goods record received is printed as one JSON line.
using System;
using System.Threading;

namespace Stubs.Scale
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 5001;
            using (var scale = new StandInScale(port))
            {
                Console.WriteLine("stand-in scale on udp 127.0.0.1:" + port);
                int shown = 0;
                while (true)
                {
                    var goods = scale.Goods;
                    for (; shown < goods.Count; shown++)
                        Console.WriteLine(goods[shown].ToString(Newtonsoft.Json.Formatting.None));
                    Thread.Sleep(200);
                }
            }
        }
    }
}
