namespace TranslationKIT
{
    /// <summary>
    /// Languages object of the send dialog. FrmSend only creates it.
    /// </summary>
    public class ClassLanguages
    {
    }
}
