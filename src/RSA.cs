using System;
using System.Reflection;
using System.Security.Cryptography;
using UnityEngine;

class RSA
{
    // Get RSA parameters from a public key.
    public static void SimpleParseASN1(string publicKey, ref byte[] modulus, ref byte[] exponent)
    {
        // 1. Parse the key structure into a byte[]
        byte[] decodedKey = Convert.FromBase64String(publicKey);
        // A bare type name resolves only in the calling assembly or mscorlib; a null result here
        // makes the next call throw.
        Type asn = Type.GetType("Mono.Security.ASN1");
        ConstructorInfo cons = asn.GetConstructor(new Type[] { typeof(byte[]) });
        PropertyInfo asnVal = asn.GetProperty("Value");
        PropertyInfo asnItem = asn.GetProperty("Item");
        var o1 = cons.Invoke(new object[] {decodedKey});
        // Item 1 is the key BIT STRING, which follows the algorithm identifier.
        var o2 = asnItem.GetValue(o1, new object[] { 1 });
        var o3 = asnVal.GetValue(o2, null);

        // 2. Skip the first byte
        byte[] element = (byte[])o3;
        // The leading byte counts unused bits, so it is dropped before re-parsing.
        byte[] key = new byte[element.Length - 1];
        Array.Copy(element, 1, key, 0, key.Length);

        // 3. Parse the byte[] containing the key to ASN.1
        o1 = cons.Invoke(new object[] { key });
        var o4 = asnItem.GetValue(o1, new object[] { 0 });
        var o5 = asnItem.GetValue(o1, new object[] { 1 });

        // 4. Store the modulus and exponent
        modulus = (byte[])asnVal.GetValue(o4, null);
        exponent = (byte[])asnVal.GetValue(o5, null);
    }
}
