using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace JALTETRA.WAR.Helper
{
    /// <summary>
    /// Reads and writes the encrypted files: the schedule file (XML) and the script files (text).
    /// The file is TripleDES over its bytes; key and IV are taken from a SHA-256 hash of the Guid,
    /// since a Guid used raw may be a weak TripleDES key.
    /// </summary>
    public class PELNETOTripleDESProvider
    {
        /// <summary>
        /// Saves the document encrypted to the file, replacing it.
        /// </summary>
        public static void EncryptFile(XmlDocument pxmlDocument, string pstrFileName, Guid pguidKey)
        {
            using (MemoryStream plain = new MemoryStream())
            {
                pxmlDocument.Save(plain);
                File.WriteAllBytes(pstrFileName, Transform(plain.ToArray(), pguidKey, true));
            }
        }

        /// <summary>
        /// Decrypts the file and loads it as XML.
        /// </summary>
        public static XmlDocument DecryptFile(string pstrFileName, Guid pguidKey)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            using (MemoryStream plain = new MemoryStream(Transform(File.ReadAllBytes(pstrFileName), pguidKey, false)))
            {
                xmlDoc.Load(plain);
            }
            return xmlDoc;
        }

        /// <summary>
        /// Decrypts a script file to its text, in the encoding its byte order mark names (UTF-8
        /// without one).
        /// </summary>
        public static string DecryptPSFile(string pstrFileName, Guid pguidKey)
        {
            using (StreamReader reader = new StreamReader(new MemoryStream(Transform(File.ReadAllBytes(pstrFileName), pguidKey, false)), Encoding.UTF8, true))
            {
                return reader.ReadToEnd();
            }
        }

        internal static byte[] Transform(byte[] pbytData, Guid pguidKey, bool pblnEncrypt)
        {
            byte[] hash;
            using (SHA256 sha = SHA256.Create())
            {
                hash = sha.ComputeHash(pguidKey.ToByteArray());
            }
            byte[] key = new byte[24];
            byte[] iv = new byte[8];
            Array.Copy(hash, 0, key, 0, 24);
            Array.Copy(hash, 24, iv, 0, 8);
            using (TripleDES tdes = TripleDES.Create())
            using (ICryptoTransform transform = pblnEncrypt ? tdes.CreateEncryptor(key, iv) : tdes.CreateDecryptor(key, iv))
            {
                return transform.TransformFinalBlock(pbytData, 0, pbytData.Length);
            }
        }
    }
}
