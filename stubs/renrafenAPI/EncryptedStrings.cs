// Stand-in for the hidden string table that CatchUtil reads through EncryptedStrings.Get(id).
// The table is not here and nothing decodes it: Get hands back only a marker naming the id, a
// string nothing reads (APIInterFace sets it as an unused environment variable before loading the
// native library stand-in).
internal static class EncryptedStrings
{
    public static string Get(int id)
    {
        return "RENRAFEN_HIDDEN_STRING_" + id;
    }
}
