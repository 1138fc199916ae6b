/*
 * xUnit tests that play the game through Game.Command and check the status line or component
 * state. xUnit creates a new instance for each test, so the constructor's Game.New gives every
 * test a freshly built scene with statics and PlayerPrefs reset. Run sends its commands in order
 * and returns only the last one's status, so earlier commands matter only for the state they leave
 * behind.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class GameTests
{
    public GameTests() => Game.New();

    static string Run(params string[] commands) => commands.Aggregate("", (status, command) => Game.Command(command));

    static Transform Platforms => GameObject.Find("Platforms").transform;

    [Fact]
    public void PlayHidesMenuAndStartsTheGame()
    {
        Assert.Contains("menu=False", Run("play", "wait 0.1"));
        Assert.True(Platforms.GetComponent<MovePlatform>().enabled);
    }

    [Fact]
    public void CameraSwingsOnlyAfterPlayAndStopsInItsWindow()
    {
        // Before play, 50 frames leave the camera unturned.
        Assert.Contains("camY=0 ", Run("wait 1"));
        Assert.Contains("camY=56 ", Run("play", "wait 2"));
        Assert.True(Game.player.GetComponent<PlayerInput>().enabled);
    }

    [Fact]
    public void PlatformsMoveTowardThePlayerUntilStopped()
    {
        // Platforms start at the origin. Fifty frames at speed 5 and 0.02 seconds each move them
        // about 5 units toward negative z, hence the bound of -4. After the stop trigger, 25 more
        // frames must leave z unchanged.
        Run("play", "wait 1", "enter StopTrigger");
        float z = Platforms.position.z;
        Run("wait 0.5");
        Assert.True(z < -4);
        Assert.Equal(z, Platforms.position.z);
    }

    [Fact]
    public void TapJumpsFlipsAndLandsUpright()
    {
        // The tap's own status lists the jump sound. A second tap 15 frames later, still airborne,
        // must not play it again.
        Assert.Contains("played=jump", Run("play", "wait 1", "tap"));
        Assert.DoesNotContain("rot=0,0,0", Run("wait 0.3"));
        Assert.DoesNotContain("jump", Run("tap"));
        string landed = Run("wait 0.6");
        // After landing, the player is back at height 0, upright and grounded, and Floor is the
        // only thing reported as played.
        Assert.Contains("y=0.00 rot=0,0,0 grounded=True", landed);
        Assert.EndsWith("played=Floor", landed);
        // Called directly, outside any frame; the player must be airborne 15 frames later.
        Game.player.GetComponent<PlayerInput>().autoPlayJump();
        Assert.Contains("grounded=False", Run("wait 0.3"));
    }

    [Fact]
    public void DirectionTriggersTurnThePlayerAndThePath()
    {
        // Twenty-five frames at speed 5 move the turned path about 2.5 units, hence the bound of 2
        // along negative x.
        Assert.Contains("rot=0,90,0", Run("play", "wait 1", "enter TurnRight"));
        Assert.Equal(0.1f, GameObject.Find("Tail").transform.position.y);
        float x = Platforms.position.x;
        Run("wait 0.5");
        Assert.True(Platforms.position.x < x - 2);
        Assert.Contains("rot=0,0,0", Run("enter TurnStraight"));
    }

    [Fact]
    public void EnteringPlatformsBuildsTheZigZagUntilThePoolsRunOut()
    {
        // Each enter goes to the first active object named Platform, which is the one Build
        // created under Platforms.
        Run("wait 0.1", "enter Platform", "enter Platform", "enter Platform");
        FindActiveSpawnPoint spawnPoints = Object.FindObjectOfType<FindActiveSpawnPoint>();
        spawnPoints.FindAllSpawnPoint();
        Vector3 last = spawnPoints.ReturnAvailableSpawnPoint();
        Assert.Equal(10, last.x, 3);
        Assert.Equal(30, last.z, 3);
        // Each active platform carries one SpawnPoint child, so platforms=11 counts active
        // platforms after thirteen entries.
        for (int i = 0; i < 10; i++)
            Run("enter Platform");
        Assert.Contains("platforms=11 ", Run("wait 0.1"));
    }

    [Fact]
    public void CoinsSpawnFromTheirPoolAndSpin()
    {
        // FindObjectOfType only finds active objects, so the inactive coin template is never
        // picked.
        Run("wait 5");
        Transform coin = Object.FindObjectOfType<RotateOnY>().transform;
        float angle = coin.rotation.eulerAngles.y;
        Run("wait 0.1");
        Assert.NotEqual(angle, coin.rotation.eulerAngles.y);
    }

    [Fact]
    public void FallingOffEndsTheGameAndRestartRestoresGravity()
    {
        // Falling plays the fall sound and shows the game-over panel while the icon stays on;
        // afterwards Find no longer returns the Tail object.
        Assert.Contains("gameover=True sound=on played=fall", Run("play", "wait 1", "enter FallTrigger"));
        Assert.Null(GameObject.Find("Tail"));
        Run("exit FallTrigger");
        // Physics.gravity is static and survives the reload, so restart must set it back from
        // twelve times the starting value.
        Assert.Equal(-9.81f * 12, Physics.gravity.y, 3);
        Run("restart");
        Assert.Equal(-9.81f, Physics.gravity.y, 3);
    }

    [Fact]
    public void ScoreKeepsTheBestAndChangesColourPastFifty()
    {
        // Six calls at an increment of 10 give 60, which is also the best; the background has not
        // started to change yet.
        Assert.Contains("score=60 best=60 bg=0.50", Run("score", "score", "score", "score", "score", "score"));
        // Fifty-five frames pass the fade's one second, so the background has reached
        // ColorLerping's first colour.
        Assert.Contains("bg=1.00,0.50,0.50", Run("wait 1.1"));
        // After restart, one score call shows 10 while the best stays 60.
        Assert.Contains("score=10 best=60", Run("restart", "wait 0.1", "score"));
    }

    [Fact]
    public void BonusBoxShowsForOneSecond()
    {
        // The box still shows after 45 frames and is gone after 55.
        Assert.Contains("bonus=True", Run("bonus", "wait 0.9"));
        Assert.Contains("bonus=False", Run("wait 0.2"));
    }

    [Fact]
    public void SoundOffSilencesTheGameAndFlipsTheIcon()
    {
        Assert.Contains("sound=off", Run("sound"));
        // With sound off, the tap's status lists nothing played.
        Assert.EndsWith("played=", Run("play", "wait 1", "tap"));
        Assert.Contains("sound=on", Run("sound"));
    }

    [Fact]
    public void RestartSkipsTheMenuAndKeepsOneSoundManager()
    {
        // Restarting after a fall goes straight past the menu and leaves a single active
        // SoundManager.
        Assert.Contains("menu=False", Run("play", "wait 1", "enter FallTrigger", "restart"));
        Assert.Single(Object.FindObjectsOfType<SoundManager>());
        Assert.Contains("camY=56 ", Run("wait 1"));
    }

    [Fact]
    public void PooledObjectsAreResetWhenDisabled()
    {
        // Disabling a platform must clear the controller its obstacle got on entry and return the
        // obstacle from height 3 to 0.5.
        Run("wait 0.1", "enter Platform");
        GameObject platform = GameObject.Find("Platform");
        Transform obstacle = platform.GetComponent<AnimateObstacle>().obstacleToAnimate.transform;
        Assert.NotNull(obstacle.GetComponent<Animator>().runtimeAnimatorController);
        obstacle.position = new Vector3(0, 3, 5);
        platform.SetActive(false);
        Assert.Null(obstacle.GetComponent<Animator>().runtimeAnimatorController);
        Assert.Equal(0.5f, obstacle.position.y);
        Run("wait 5");
        // A coin scaled to (0,1,0) must be back to 1 along x after a disable and enable.
        Transform coin = Object.FindObjectOfType<ResetScale>().transform;
        coin.localScale = Vector3.up;
        coin.gameObject.SetActive(false);
        coin.gameObject.SetActive(true);
        Assert.Equal(1, coin.localScale.x);
    }
}
