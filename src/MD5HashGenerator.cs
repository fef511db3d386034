/*
 * Produces an uppercase hexadecimal MD5 fingerprint of any object by serializing it with
 * BinaryFormatter and hashing the bytes. GenerateKey rejects null, passes the object to
 * ObjectToByteArray, then hands those bytes to ComputeHash. When serialization fails, the null
 * byte array reaches ComputeHash, whose caught ArgumentNullException turns it into a null result,
 * so callers get null rather than an exception.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.Runtime.Serialization.Formatters.Binary;

internal class MD5HashGenerator
{
    /// <summary>
    /// Shared across all callers so that only one BinaryFormatter serialization runs at a time.
    /// </summary>
    private static readonly object locker = new object();
    public static string GenerateKey(Object sourceObject)
    {
        string ret = "";
        //check for null parameter 
        if (sourceObject == null)
        {
            throw new ArgumentNullException("Null as parameter is not allowed");
        }

        try//because of the serialization
        {
            ret = ComputeHash(ObjectToByteArray(sourceObject));
            return ret;
        }
        catch (System.Reflection.AmbiguousMatchException e)
        {
            throw new ApplicationException("Could not definitly decide if object is serializable. Message:" + e.Message);
        }
    }

    private static byte[] ObjectToByteArray(Object objectToSerialize)
    {
        MemoryStream ms = new MemoryStream();
        BinaryFormatter bb = new BinaryFormatter();
        try
        {
            lock (locker)
            {
                bb.Serialize(ms, objectToSerialize);
            }
            return ms.ToArray();
        }
        catch (System.Runtime.Serialization.SerializationException e)
        {
            Console.WriteLine("Error occured during serialization. Message: " + e.Message);
            // A null here makes md5.ComputeHash throw ArgumentNullException, which ComputeHash
            // catches and turns into a null key.
            return null;
        }
        finally
        {
            ms.Close();
        }
    }

    private static string ComputeHash(byte[] objectAsBytes)
    {
        MD5 md5 = new MD5CryptoServiceProvider();
        try
        {
            byte[] result = md5.ComputeHash(objectAsBytes);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < result.Length; i++)
            {
                // Each byte becomes two uppercase hex digits, e.g. 0x0A gives "0A", so the 16-byte
                // digest yields a 32-character key.
                sb.Append(result[i].ToString("X2"));

            }
            return sb.ToString();
        }
        catch (ArgumentNullException)
        {
            Console.WriteLine("Hash has not been generated.");
            return null;
        }
    }
}
