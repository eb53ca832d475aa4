// Stand-in for the capture library's factory coclass (COM EVNOREXCAPTURECTRLLib): the SpeechMike
// handler and the decrypted audio of an .es file.
namespace EVNOREXCAPTURECTRLLib
{
    using System;
    using System.IO;

    public class CaptureFactoryClass
    {
        /// <summary>
        /// The SpeechMike handler working the recorder. No device is attached here, so it raises
        /// keyPressed only through PhilipsSpeechMikeHandler.raiseKeyPressed.
        /// </summary>
        public object constructPhilipsSpeechMikeController2(CaptureRecorder recorder, int version)
        {
            return new PhilipsSpeechMikeHandler(recorder);
        }

        /// <summary>
        /// The WAV held in an .es file, decrypted, as a COM IStream
        /// (System.Runtime.InteropServices.ComTypes.IStream). The .es files are written with the
        /// library's storage key, so that is the key used; the given key is the caller's name for
        /// it. The iv given (or, when null, the AudioStorageEncryptionIV setting) is the IV.
        /// Throws when the file is missing or does not decrypt.
        /// </summary>
        public object getWavStreamForEncryptedAudio(string esFilePath, string key, string iv)
        {
            byte[] wav = EsCrypto.ReadEsFile(esFilePath, iv);
            return new ManagedIStream(new MemoryStream(wav, false), esFilePath);
        }
    }

    /// <summary>
    /// Stand-in for the library's logger object, which callers only hold.
    /// </summary>
    public class CaptureLogger
    {
    }
}
