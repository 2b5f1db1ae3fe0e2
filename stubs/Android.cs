// Stand-in for the phone side (ads, billing, store and exit) that the scripts reach as
// AndroidJavaObject("com.unity3d.player.z"). Every call prints `android <method>`. An ad is always
// ready and watched at once; billing answers unpaid unless a test sets paid.
using System;
using UnityEngine;

namespace com.unity3d.player
{
    public class z
    {
        // Set only by a test's own call.
        public static bool paid;

        static void print(string line)
        {
            Console.WriteLine("android " + line);
        }

        static void report(string method)
        {
            GameObject.Find("gamemgr").SendMessage(method);
        }

        public static bool have_ad()
        {
            print("have_ad");
            return true;
        }

        public static bool show_gift()
        {
            print("show_gift");
            return true;
        }

        public static void show_relife()
        {
            print("show_relife");
            report("revive");
        }

        public static void show_knife_gift()
        {
            print("show_knife_gift");
            report("ad_open_success");
        }

        public static void pay1() { pay("pay1"); }

        public static void pay4() { pay("pay4"); }

        static void pay(string method)
        {
            print(method + (paid ? " paid" : " unpaid"));
            if (paid) report("revive");
        }

        public static void exit()
        {
            print("exit");
            Application.Quit();
        }

        public static void init_pay() { print("init_pay"); }

        public static void show_start() { print("show_start"); }

        public static void show_back() { print("show_back"); }

        public static void show_pass() { print("show_pass"); }

        public static void show_nothank() { print("show_nothank"); }

        public static void to_market() { print("to_market"); }

        public static void show_apple() { print("show_apple"); }
    }
}
