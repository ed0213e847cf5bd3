// Set by the Google button once it has been clicked.
public class HillPlayService
{
    public static bool funCallOneTime;
}
