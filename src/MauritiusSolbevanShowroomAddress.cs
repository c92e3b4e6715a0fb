/*
 * Holds a showroom's postal address and map coordinates as plain settable text properties,
 * alongside thirty-four static methods that each return a fixed 32-character hexadecimal string.
 * The static methods and the instance properties share no state. Each Token method takes no input
 * and returns the same literal on every call. The properties can be set and read in any order, and
 * no step checks their values.
 */
using System;

namespace Obsalin
{
    /// <summary>
    /// Every property is null until it is assigned, because none has an initializer and the class
    /// declares no constructor; a caller that reads a field before setting it gets null rather than
    /// an empty string.
    /// </summary>
    public class MauritiusSolbevanShowroomAddress
    {
        /// <summary>
        /// Token01 through Token34 each return their own literal of 32 lowercase hex digits. They
        /// are static, so they are called on the type, not on an address instance. Editing one
        /// literal changes only what that one method returns.
        /// </summary>
        public static String Token01()
        {
            return "acad4c66404eb162eaa644e1e7d6a83f";
        }
        public static String Token02()
        {
            return "e1b774badc0de8cda5fe4dea90befae5";
        }
        public static String Token03()
        {
            return "eb28a92a4af86e00b0366f6fceaafe9e";
        }
        public static String Token04()
        {
            return "e8776c0d23b60827ead39185a3c1595c";
        }
        public static String Token05()
        {
            return "e00204888cd4ffa62432f1ff4a56b94b";
        }
        public static String Token06()
        {
            return "a8fac9fe1ca0d6968f05779f25ddab76";
        }
        public static String Token07()
        {
            return "ce8b6d6bb1308300ce760bd152f695ac";
        }
        public static String Token08()
        {
            return "ebecaf2a6061dc4f02b5d0cc6c2d5015";
        }
        public static String Token09()
        {
            return "e4ca5d9263d70e6275a03e0a0e51c5a7";
        }
        public static String Token10()
        {
            return "ef6edefcd3d3eae8a2436c7ee48ab25d";
        }
        public static String Token11()
        {
            return "e54d42e3f4b614d9964f644ff96ccf9a";
        }
        public static String Token12()
        {
            return "edd509155e7cdebe6e1798ee23e25be2";
        }
        public static String Token13()
        {
            return "ea70cd8faff9f9f0fd3770fe65b99c6c";
        }
        public static String Token14()
        {
            return "e283e802ed02f68ed0842406a9d07d63";
        }
        public static String Token15()
        {
            return "c9a3d8eab51d1002dc0a0c829161a6a3";
        }
        public static String Token16()
        {
            return "f1161163c172fae8eb6c794d79898388";
        }
        public static String Token17()
        {
            return "e47d6e99f7976868efe806aeeae23bfb";
        }
        public static String Token18()
        {
            return "e701c337a21b3ebdd13eec36beee83ae";
        }
        public static String Token19()
        {
            return "bebd02925317f7545ad21ea26adad82a";
        }
        public static String Token20()
        {
            return "eee6555bdfafc8bea43da477aa28e3f8";
        }
        public static String Token21()
        {
            return "e3da1e13a198e479ea36d87c672c5ad1";
        }
        public static String Token22()
        {
            return "b97bb0836e594a386b150797b68b828a";
        }
        public static String Token23()
        {
            return "e85ed3f18e1cbce4ad419eee9da7be1b";
        }
        public static String Token24()
        {
            return "b4f2c4d037ee151324b899543de103e0";
        }
        public static String Token25()
        {
            return "e3d3fe8b6267669e4448b537d0df98ad";
        }
        public static String Token26()
        {
            return "f6d90134847f6257c86a88a21b91ee99";
        }
        public static String Token27()
        {
            return "eeda4760eccde1a77be64ba95a4e93be";
        }
        public static String Token28()
        {
            return "d6a46ace38b15ff3fb27fe8893fb6c4e";
        }
        public static String Token29()
        {
            return "e150eefd56e8858aefa4e5771ef8e68e";
        }
        public static String Token30()
        {
            return "e8ba5a7bd64e8f078ee0bef9e4b0b769";
        }
        public static String Token31()
        {
            return "e0b3ed5fbe095b3e93c914be1ae466e6";
        }
        public static String Token32()
        {
            return "efb04f19edc3974f3a4eef318e9a2c38";
        }
        public static String Token33()
        {
            return "edebbe5babf81f3f8b0a5ceeeaf8e757";
        }
        public static String Token34()
        {
            return "e5e88bb5eb20e5ee4d27838318015187";
        }
        /// <summary>
        /// Pincode is the only property whose name starts with a capital letter. Any code that
        /// matches these properties by name sees that exact casing, so renaming a property changes
        /// the name it is matched under.
        /// </summary>
        public string Pincode { get; set; }
        public string addressLine1 { get; set; }
        public string addressLine2 { get; set; }
        public string locality { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        /// <summary>
        /// Latitude and longitude are stored as strings, not numbers, so nothing here checks their
        /// range or format; a value like "abc" is kept as is, and a consumer doing arithmetic must
        /// parse it first and handle a parse failure.
        /// </summary>
        public string latitude { get; set; }
        public string longitude { get; set; }
    }
}
