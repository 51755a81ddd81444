/*
 * Singleton holding the current game state; its Awake registers Instance before loading UserPrefs.
 * The sound overload plays sounds[(int)sound] and then sets the state, so sounds needs a slot for
 * each SoundState value.
 */
using UnityEngine;

public class GameManager : SingeltonBase<GameManager>
{
    public enum GameState { MENU, STORE, FREECOINS, VEHICLEUNLOCK, OUTOFCOINS }
    public enum SoundState { BUTTONCLICKSOUND }

    public GameState currentState;
    public AudioSource[] sounds;

    protected override void Awake()
    {
        base.Awake();
        UserPrefs.Load();
    }

    public void ChangeState(GameState state)
    {
        currentState = state;
    }

    public void ChangeState(SoundState sound, GameState state)
    {
        sounds[(int)sound].Play();
        ChangeState(state);
    }

    public void SubtractCoins(int coins)
    {
        UserPrefs.totalCoins -= coins;
    }
}
