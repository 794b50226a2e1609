using UnityEngine;

public class RewardManager : MonoBehaviour {

    private float coincost;

    private float[] chv = { 0, 0, 0, 50, 50, 50, 50, 100, 200, 0, 400 }; //coins,token,researchnode,rewardcoin,gem,bar
    private float[] egv = { 0,0,0, 100, 100, 100, 100, 200, 400, 0, 800 }; //coins,token,researchnode,rewardcoin,gem,bar
    private float[] spv = { 0,0,0, 200, 200, 200, 200, 400, 800, 0, 1600 }; //coins,token,researchnode,rewardcoin,gem,bar
    private float[] env = { 0,0,0, 400, 400, 400, 400, 800, 1600, 0, 3200 }; //coins,token,researchnode,rewardcoin,gem,bar
    private float[] amv = { 0,0,0, 800, 800, 800, 800, 1600, 3200, 0, 6400 }; //coins,token,researchnode,rewardcoin,gem,bar
    private float[] ruv = { 0,0,0, 1600, 1600, 1600, 1600, 3200, 6400, 0, 12800 }; //coins,token,researchnode,rewardcoin,gem,bar
    private float[] pev = { 0,0,0, 3200, 3200, 3200, 3200, 6400, 12800, 0, 25600 }; //coins,token,researchnode,rewardcoin,gem,bar
    private float[] grv = { 0, 0, 0, 6400, 6400, 6400, 6400, 12800, 25600, 0,51200 }; //coins,token,researchnode,rewardcoin,gem,bar
    private float[] itv = { 0, 0, 0, 12800, 12800, 12800, 12800, 25600, 51200, 0, 102400 }; //coins,token,researchnode,rewardcoin,gem,bar
    private float[] skv = { 0, 0, 0, 25600, 25600, 25600, 25600, 51200, 102400, 0, 204800 }; //coins,token,researchnode,rewardcoin,gem,bar
    private float[] div = { 0, 0, 0, 25600, 25600, 25600, 25600, 51200, 102400, 0, 204800 }; //coins,token,researchnode,rewardcoin,gem,bar
    private float[] rev = { 0, 0, 0, 25600, 25600, 25600, 25600, 51200, 102400, 0, 204800 }; //coins,token,researchnode,rewardcoin,gem,bar

    private float[] chc = { 0, 0, 1, 2, 2, 2, 2, 3, 4, 0, 5 }; //coins,token,researchnode,rewardcoin,gem,bar
    private float[] egc = { 0, 0, 2, 3, 3, 3, 3, 4, 5, 0, 6 }; //coins,token,researchnode,rewardcoin,gem,bar
    private float[] spc = { 0, 0, 3, 6, 6, 6, 6, 7, 8, 0, 9 }; //coins,token,researchnode,rewardcoin,gem,bar
    private float[] enc = { 0, 0, 4, 11, 11, 11, 11, 12, 13, 0, 14 }; //coins,token,researchnode,rewardcoin,gem,bar
    private float[] amc = { 0, 0, 5, 18, 18, 18, 18, 19, 20, 0, 21 }; //coins,token,researchnode,rewardcoin,gem,bar
    private float[] ruc = { 0, 0, 6, 27, 27, 27, 27, 28, 29, 0, 30 }; //coins,token,researchnode,rewardcoin,gem,bar
    private float[] pec = { 0, 0, 7, 38, 38, 38, 38, 39, 40, 0, 41 }; //coins,token,researchnode,rewardcoin,gem,bar
    private float[] grc = { 0, 0, 8, 51, 51, 51, 51, 52, 53, 0, 54 }; //coins,token,researchnode,rewardcoin,gem,bar
    private float[] itc = { 0, 0, 9, 66, 66, 66, 66, 67, 68, 0, 69 }; //coins,token,researchnode,rewardcoin,gem,bar
    private float[] skc = { 0, 0, 10, 83, 83, 83, 83, 84, 85, 0, 86 }; //coins,token,researchnode,rewardcoin,gem,bar
    private float[] dic = { 0, 0, 10, 83, 83, 83, 83, 84, 85, 0, 86 }; //coins,token,researchnode,rewardcoin,gem,bar
    private float[] rec = { 0, 0, 10, 83, 83, 83, 83, 84, 85, 0, 86 }; //coins,token,researchnode,rewardcoin,gem,bar

    public static float[] ItemValue;
    public static float[] CPM;

    private int[] chm = new int[2]; //min and max for coin spawn rate
    private int[] egm = new int[2]; //min and max for coin spawn rate
    private int[] spm = new int[2]; //min and max for coin spawn rate
    private int[] enm = new int[2]; //min and max for coin spawn rate
    private int[] amm = new int[2]; //min and max for coin spawn rate
    private int[] rum = new int[2]; //min and max for coin spawn rate
    private int[] pem = new int[2]; //min and max for coin spawn rate
    private int[] grm = new int[2]; //min and max for coin spawn rate
    private int[] itm = new int[2]; //min and max for coin spawn rate
    private int[] skm = new int[2]; //min and max for coin spawn rate
    private int[] dim = new int[2]; //min and max for coin spawn rate
    private int[] rem = new int[2]; //min and max for coin spawn rate

    public static int mincoin;
    public static int maxcoin; //coin spawn rate


    private string[] c = { string.Empty, "COIN PACK", "GEM", "SCRIPTURE", "OLD CURRENCY", "WW2 AVIATOR GLASSES", "ARROW", "EMPERORS' RING", "EMPERORS' FAN", "MEGA BAR", "RONIN MASK" };
    private string[] e = { string.Empty, "COIN PACK", "GEM", "SCARAB JEWEL", "SCROLL OF THE DEAD", "NECKLACE", "CASKET STATUE", "ROYAL MIRROR", "ANUBIS HEAD", "MEGA BAR", "TUTANKHAMUN MASK" };
    private string[] s = { string.Empty, "COIN PACK", "GEM", "NECKLACE", "BAR GEMS", "RING GEM", "INQUISITION COIN", "INQUISITION GOLD CROSS", "KING CROWN", "MEGA BAR", "INQUISITION DOCTOR MASK" };
    private string[] en = { string.Empty, "COIN PACK", "GEM", "WORLD WAR 2 PAINTING", "GOLDEN COMPASS", "HOMBURG HAT", "TUDOR COIN", "EXCALIBER", "CROWN JEWELLS", "MEGA BAR", "ROYAL KNIGHTS HELM" };
    private string[] a = { string.Empty, "COIN PACK", "GEM", "SHERIFF HAT", "TOMAHAWK", "CANNONBALL", "TOY TANK", "JOHN DILINGERS' TOMMY GUN", "APOLLO 11 MOON LANDING TAPES", "MEGA BAR", "NORTH AMERICA TRIBAL MASK" };
    private string[] r = { string.Empty, "COIN PACK", "GEM", "DINNER FORK", "BEAR BADGE", "SOVIET STAR", "KEYCHAIN", "RASPUTINS' PENDANT", "ROYAL CROWN", "MEGA BAR", "WORLD WAR 2 GAS MASK" };
    private string[] p = { string.Empty, "COIN PACK", "GEM", "WARRIOR EARING", "CHILD'S TOY", "FLUTE", "NECKLACE", "INCAS FACE", "INCAS MASK", "MEGA BAR", "PERU TRIBE MASK" };
    private string[] g = { string.Empty, "COIN PACK", "GEM", "ATHENIAN COIN", "WOODEN CHEST", "GOLDEN BRACELET", "VETERAN SYMBOL", "RAAMS' HEAD", "DOUBLE SNAKE AMULET", "MEGA BAR", "ZEUS MASK" };
    private string[] i = { string.Empty, "COIN PACK", "GEM", "ROMAN RING", "LIKYTHOS", "SCUTUM SHIELD", "AMPHORA VASE", "ROMAN NECKLACE", "CEASERS' RING", "MEGA BAR", "GLADIATOR MASK" };
    private string[] sk = { string.Empty, "COIN PACK", "GEM", "JET PACK", "ALIEN CRYSTAL", "ALIEN PEARLS", "BLASTER", "STRANGE EGG", "MECHANICAL SPIDER", "MEGA BAR", "ALIEN MASK" };
    private string[] d = { string.Empty, "COIN PACK", "GEM", "DINOSAUR BONE", "MEGALADON JAW", "RAPTOR CLAW", "CAVEMAN AXE", "LUCY T-REX SKULL", "STONED FUSED AMBER", "MEGA BAR", "DRAGON SKULL" };
    private string[] re = { string.Empty, "COIN PACK", "GEM", "MEGA BOY", "MEGA ADVANCED", "MEGA CUBE", "M64", "MES", "MES CONTROLLER", "MEGA BAR", "VIRTUAL MEGA BOY" };


    public static string[] itemnames;

    // Update is called once per frame
    void Update() {
        chm[0] = TravelInfo.CoinCost / 2;
        chm[1] = TravelInfo.CoinCost; //coinspawn amounts for coin spawns in each country
        egm[0] = TravelInfo.CoinCost / 2; //min and max for coin spawn rate
        egm[1] = TravelInfo.CoinCost;
        spm[0] = TravelInfo.CoinCost / 2; //min and max for coin spawn rate
        spm[1] = TravelInfo.CoinCost;
        enm[0] = TravelInfo.CoinCost / 2; //min and max for coin spawn rate
        enm[1] = TravelInfo.CoinCost;
        amm[0] = TravelInfo.CoinCost / 2; //min and max for coin spawn rate
        amm[1] = TravelInfo.CoinCost;
        rum[0] = TravelInfo.CoinCost / 2; //min and max for coin spawn rate
        rum[1] = TravelInfo.CoinCost;
        pem[0] = TravelInfo.CoinCost / 2; //min and max for coin spawn rate
        pem[1] = TravelInfo.CoinCost;
        grm[0] = TravelInfo.CoinCost / 2; //min and max for coin spawn rate
        grm[1] = TravelInfo.CoinCost;
        itm[0] = TravelInfo.CoinCost / 2; //min and max for coin spawn rate
        itm[1] = TravelInfo.CoinCost;

        // replace the dino and retro since the prestige increased prices without increasing spawn rate

        skm[0] = 40000; //min and max for coin spawn rate
        skm[1] = 60000;

        dim[0] = 40000; //min and max for coin spawn rate
        dim[1] = 60000;

        rem[0] = 40000; //min and max for coin spawn rate
        rem[1] = 60000;
        updatedetails();
    }

    public void updatedetails() {
        switch (CardHandler.whichcountry) {
            case CardHandler.Country.china:
                ItemValue = chv;
                CPM = chc;
                itemnames = c;
                mincoin = chm[0];
                maxcoin = chm[1];
                break;
            case CardHandler.Country.egypt:
                ItemValue = egv;
                CPM = egc;
                itemnames = e;
                mincoin = egm[0];
                maxcoin = egm[1];
                break;
            case CardHandler.Country.spain:
                ItemValue = spv;
                CPM = spc;
                itemnames = s;
                mincoin = spm[0];
                maxcoin = spm[1];
                break;
            case CardHandler.Country.england:
                ItemValue = env;
                CPM = enc;
                itemnames = en;
                mincoin = enm[0];
                maxcoin = enm[1];
                break;
            case CardHandler.Country.america:
                ItemValue = amv;
                CPM = amc;
                itemnames = a;
                mincoin = amm[0];
                maxcoin = amm[1];
                break;
            case CardHandler.Country.russia:
                ItemValue = ruv;
                CPM = ruc;
                itemnames = r;
                mincoin = rum[0];
                maxcoin = rum[1];
                break;
            case CardHandler.Country.peru:
                ItemValue = pev;
                CPM = pec;
                itemnames = p;
                mincoin = pem[0];
                maxcoin = pem[1];
                break;
            case CardHandler.Country.greece:
                ItemValue = grv;
                CPM = grc;
                itemnames = g;
                mincoin = grm[0];
                maxcoin = grm[1];
                break;
            case CardHandler.Country.italy:
                ItemValue = itv;
                CPM = itc;
                itemnames = i;
                mincoin = itm[0];
                maxcoin = itm[1];
                break;
            case CardHandler.Country.skull:
                ItemValue = skv;
                CPM = skc;
                itemnames = sk;
                mincoin = skm[0];
                maxcoin = skm[1];
                break;
            case CardHandler.Country.dino:
                ItemValue = div;
                CPM = dic;
                itemnames = d;
                mincoin = dim[0];
                maxcoin = dim[1];
                break;
            case CardHandler.Country.retro:
                ItemValue = rev;
                CPM = rec;
                itemnames = re;
                mincoin = rem[0];
                maxcoin = rem[1];
                break;
        }
    }



}
