// Stand-in for UnbiasedTime (cheat-proof clock plug-in): one shared instance whose Now() is the
// device clock (DateTime.Now).
using System;

public class UnbiasedTime
{
    static UnbiasedTime instance;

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
        return DateTime.Now;
    }
}
