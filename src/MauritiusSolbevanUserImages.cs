/*
 * Describes one user image by an external identifier, a numeric id, a height and a URL, plus
 * eighteen static methods that each return a fixed 32-character hexadecimal string. As in the
 * address type, the static methods and the instance properties share no state, and each method
 * returns the same literal on every call.
 */
using Obsalin;
using System;

namespace Obsalin
{
    public class MauritiusSolbevanUserImages
    {
        /// <summary>
        /// Token01 through Token18 take no input and always return their own constant; being
        /// static, they need no image instance.
        /// </summary>
        public static String Token01()
        {
            return "efbff53bdaa02d0939cecaecc470b01e";
        }
        public static String Token02()
        {
            return "e47ca35be0ccb8090de7452c76e652ba";
        }
        public static String Token03()
        {
            return "b0e927663c77f1e9fa3f840b6471e6db";
        }
        public static String Token04()
        {
            return "df5cc432405e2c19450f2f1306aabf68";
        }
        public static String Token05()
        {
            return "e4e05b77be05e29fae06cee53dbfacdb";
        }
        public static String Token06()
        {
            return "e19084de8f66e2693aa6d80858d069de";
        }
        public static String Token07()
        {
            return "b62d8588ab831bf48a450177db4b79eb";
        }
        public static String Token08()
        {
            return "e6fc29efe4b9aa1d89eaf1949e169f81";
        }
        public static String Token09()
        {
            return "ed94de050e7007d075ab2edbb318e771";
        }
        public static String Token10()
        {
            return "ee832d876f079ee9dd6dc1ea4030a2c4";
        }
        public static String Token11()
        {
            return "e98e5ceb2eb438beec25ca3b48b38be1";
        }
        public static String Token12()
        {
            return "e3db43c5b98caa5936dd5d786de60f79";
        }
        public static String Token13()
        {
            return "ee2c41e8602e104e528485efdf7313ff";
        }
        public static String Token14()
        {
            return "e8a31f5eed0aeec8c4497893d94a7b9c";
        }
        public static String Token15()
        {
            return "e110fbb911e95bb46a4fedad2ede6426";
        }
        public static String Token16()
        {
            return "b54363c93b9cd83612d352322cf384cc";
        }
        public static String Token17()
        {
            return "e45fee67344bb50b9aaac01bc96f51e8";
        }
        public static String Token18()
        {
            return "ac1cb55ebc713ee38a4ed1fb5aa39e22";
        }
        /// <summary>
        /// The image carries two identifiers: external_id as text and id as a 64-bit long, so an id
        /// above int.MaxValue, such as 3000000000, still fits.
        /// </summary>
        public string external_id { get; set; }
        /// <summary>
        /// height is an int that stays 0 when unset, so a stored 0 cannot be told apart from a
        /// missing height.
        /// </summary>
        public int height { get; set; }
        public long id { get; set; }
        /// <summary>
        /// url and external_id stay null until set, and no format check is made, so any string is
        /// accepted.
        /// </summary>
        public string url { get; set; }
    }
}
