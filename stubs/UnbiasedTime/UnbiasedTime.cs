// Stand-in for UnbiasedTime (cheat-proof clock plug-in): one shared instance whose Now() is the
// device clock (DateTime.Now), or the date a test sets in Fixed.
using System;

public class UnbiasedTime
{
    static UnbiasedTime instance;

    /// <summary>When set, Now() gives this instead of the device clock.</summary>
    public static DateTime? Fixed;

    public static UnbiasedTime Instance
    {
        get
        {
            if (instance == null) instance = new UnbiasedTime();
            return instance;
        }
    }

    public DateTime Now()
    {
        return Fixed ?? DateTime.Now;
    }
}
