/*
 * Holds game-wide state as static fields that any script can read or write without a reference, so
 * the values outlive scene loads for the whole run of the process. The level menu writes
 * currentLevel and selectedlevel before the gameplay scene loads, and the mission briefing reads
 * selectedlevel to pick its objective entry. Each field takes its initializer only once per
 * process and nothing here resets them, so a value written in one play session stays until some
 * code assigns it again.
 */
using UnityEngine;
public static class GlobalConstant
{
    #region Variable Declaration
    public static bool isAttack=false;
    public static float firtFireTime=0.8f;
    public static bool shootPos=false;
    public static bool isGameOver=false;
    public static bool runOnFire=false;
    public static bool isShootControlOn=false;
    public static bool isRife =false;
    public static bool isPistol=false;
    public static int CurrrentGun=-1;
    public static bool isSwitchButtonPress=false;
    public static bool isReloadingTime=false;
    public static bool isEnemyFight=false;
    public static bool isFastRunnig=false;
    public static float playerStamina=0f;
    public static bool isOnGunShopingPoint=false;
    public static bool isbuyItem=false;
    /// <summary>
    /// Has no initializer, so it starts at the int default of 0; totalHelicpterDestroy below does
    /// the same.
    /// </summary>
    public static int ammoCount;
    public static bool isAmmoOut=false;
    public static bool isguide=false;
    public static bool isChangeControllToFire=false;
    public static float playerHealth=100f;
    public static float enemyHealth=100f;
    public static float HpDecRatioPlayer = 2;
    public static float HpDecRatioEnemy = 100f;
    public static float hitPower=5f;
    public static bool isPause=false;
    public static bool isOnVehicle=false;
    public static bool isHumanFireOnCar=false;
    public static bool enemyOnFront=false;
    public static bool isFireing=false;
    public static bool inCar=false;
    public static int watchVideo=1;
    public static bool isFightControlOn = true;
    public static bool InAPP=false;
    public static bool isGunStor=false;
    public static bool policeManActive=false;
    public static bool isOnBike=false;
    public static int numOfGarnad=3;
    /// <summary>
    /// currentLevel starts at 1 and selectedlevel at -1; the level menu's button handler assigns
    /// both the clicked level number, so they agree only after a level has been picked.
    /// </summary>
    public static int currentLevel=1;
    public static int numOfGarnadUsed=0;
    public static bool c4Area=false;
    public static float C4DestroyTime=0f;
    public static bool C4Exlosion=false;
    public static bool isSuccess=false;
    /// <summary>
    /// The level number, from 1; the briefing reads its objective at index selectedlevel - 1.
    /// </summary>
    public static int selectedlevel=-1;
    public static int targetKill=-1;
    public static int totalKill=0;
    public static int totalc4exploded=0;
    public static int targetc4exploded=0;
    public static bool isInC4State=false;
    public static bool isC4buttonPress=false;
    public static float senstivity=3f;
    public static bool isPartnerAIActive=false;
    public static int totalHelicpterDestroy;
    public static int TargetHelicpterDestroy=-1;
    public static int c4pointId=-1;
    public static bool coinsBoxTrigger=false;
    public static bool isNearToDie=false;
    public static bool isGarnadeFinished=false;
    public static bool isPartnerDie=false;
    public static int deathCountPartner=0;
    #endregion
}
