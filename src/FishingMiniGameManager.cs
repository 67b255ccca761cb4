/*
 * Runs a timed fishing mini-game as a frame-driven state machine: Idle until DoReady, then Ready
 * for the intro, then Playing, and finally Success or GameOver. While playing, the reel button
 * pushes a power gauge up or lets it fall. Where power sits relative to MinValidGaugePercent and
 * MaxValidGaugePercent decides whether the distance gauge grows or shrinks. Update reads both
 * gauges and sets flags and sprite states; LateUpdate in the same frame uses them to animate,
 * randomly nudge power, and run the failure and success countdowns. Results go out through
 * TapFish, which gets the catch report on success and a success or failure call when the close
 * button is tapped.
 */
using UnityEngine;

public class FishingMiniGameManager : MonoBehaviour {
    /// <summary>
    /// Start leaves the game in Idle; only DoReady starts a round, and Update and LateUpdate do
    /// nothing while Idle.
    /// </summary>
    private enum FishingState {
        Idle,
        Ready,
        Playing,
        Success,
        GameOver
    };


    public Tap_Fish TapFish;
    public GaugeProcess GaugePower;
    public GaugeProcess GaugeDistance;


    /// <summary>
    /// Thresholds on GaugePower's 0..100 percent. Below Min the distance gauge shrinks, between Min
    /// and Max it grows, above Max a warning shows, and at or above SnappedMin the failure
    /// countdown starts.
    /// </summary>
    public float MinValidGaugePercent;
    public float MaxValidGaugePercent;
    public float SnappedMinGaugePercent;
	
	public UIButton CloseButton;

    public UIButton ReelButton;
    public GameObject Reel;
    public float ReelInAcceleration;
    public float ReelOutAcceleration;

    public GameObject DistancePointer;
    public SpriteText DistanceLabel;
    /// <summary>
    /// World x range for DistancePointer: 0% distance maps to DistanceMinX and 100% to
    /// DistanceMaxX.
    /// </summary>
    public float DistanceMinX;
    public float DistanceMaxX;
    /// <summary>
    /// Label value at 0% distance; the label counts down to 0m as the distance gauge fills.
    /// </summary>
    public float FishingMaxDistance;


    public Sprite Blind;
    public Sprite Lucy;
    public Sprite FishingRod;
    public Sprite Slosh;


    public Sprite Warning;
    public GameObject PanelStart;

    public Sprite SuccessCountDown;
    public Sprite FaildCountDown;

    public Sprite ReadyAnimation;
    public Sprite SuccessAnimation;

    public Sprite PanelSuccess;
    public GameObject PanelSuccessEffect;
    public Sprite PanelFailed;


    public GameObject FishedName;
    public SpriteText FishedLength;
    public GameObject FishedImage;
    public SpriteText Text_FishedName;


    public AudioSource EffectReelIn;
    public AudioSource EffectReelOut;

    /// <summary>
    /// True from a PRESS until the next TAP or release on the reel button; while true, processReel
    /// always reels in.
    /// </summary>
    private bool m_isButtonDown;

    /// <summary>
    /// Set in Update by updateGaugeState and updateDistancePointer and consumed in LateUpdate by
    /// processCountDown. When both are set, the failure flag wins and clears the success flag.
    /// </summary>
    private bool m_enableFailedCountdown;
    private bool m_enableSuccessCountdown;

    /// <summary>
    /// Sprite-sheet column indices. Lucy and rod use 0..3, slosh cycles through 0..2 and warning
    /// through 0..3.
    /// </summary>
    private int m_lucyState;
    private int m_fishingRodState;
    private int m_sloshState;
    private int m_warningState;
    private int m_countdownState;

    /// <summary>
    /// Per-round frame counters, all zeroed in initializeGame. m_reelTime also restarts whenever
    /// the button changes between down and up.
    /// </summary>
    private int m_reelTime;
    private int m_frameTime;
    private int m_countdownTime;
    private int m_failedcountdownTime;
    private int m_successCountdownTime;
    private int m_readyTime;
    private int m_successTime;

    private FishingState m_fishingState;

    private string m_fishedName;
    private float m_fishedLength;


    // Use this for initialization
    void Start() {
        // Both gauges stay paused until DoReady and the intro start them.
        m_fishingState = FishingState.Idle;

        GaugePower.ProgressPause();
        GaugeDistance.ProgressPause();

        m_fishedLength = 0;
        m_fishedName = string.Empty;
    }

    // Update is called once per frame
    void Update() {
        // Gauge checks run in Update so the flags and sprite states they set are ready for
        // LateUpdate in the same frame.
        if (m_fishingState == FishingState.Playing) {
            updateGaugeState();
            updateDistancePointer();
        }
    }

    void LateUpdate() {
        if (m_fishingState == FishingState.Ready) {
            processReady();
        }
        else if (m_fishingState == FishingState.Playing) {
            // Counters advance first so reel speed and animation timing use this frame's count,
            // and the countdown runs last so it sees the flags from Update.
            processInGameTimeValues();
            processReel();
            processSprites();
            processRandom();
            processCountDown();
        }
        else if (m_fishingState == FishingState.Success) {
            processSuccess();
        }
        else if (m_fishingState == FishingState.GameOver) {
            processGameOver();
        }
    }


    private void updateGaugeState() {
        // The warning is hidden every frame and shown again only in the over-power branch, so it
        // disappears as soon as power drops back to MaxValidGaugePercent.
        Warning.Hide(true);

        float percent = GaugePower.GetPercent();
        
        // When power is too low, distance is switched to decreasing. It switches only if distance
        // is currently increasing, because DoDecreaseGauge resets the gauge's acceleration timer.
        if (percent < MinValidGaugePercent) {
            if (GaugeDistance.GetBehavior() == GaugeBehaviorState.Increase) {
                GaugeDistance.DoDecreaseGauge();
            }
            GaugeDistance.ProgressRunning();
        }
        else if (percent > MaxValidGaugePercent) {
            // At or above the snap threshold the failure countdown starts. Between Max and
            // SnappedMin it is cleared only while distance is above 1%, since
            // updateDistancePointer treats 1% or less as failure.
            if (percent >= SnappedMinGaugePercent) {
                m_enableFailedCountdown = true;
            }
            else if (GaugeDistance.GetPercent() > 1.0f) {
                m_enableFailedCountdown = false;
            }

            if (Warning.IsHidden()) {
                Warning.Hide(false);
            }

            GaugeDistance.ProgressRunning();

            m_fishingRodState = 3;
            m_lucyState = 3;
        }
        else {
            // When power is in the valid band, distance grows, and reaching exactly 100% arms the
            // success countdown. GaugeProcess clamps its percent to 100, so the exact comparison
            // can hold.
            if (GaugeDistance.GetBehavior() == GaugeBehaviorState.Decrease) {
                GaugeDistance.DoIncreaseGauge();
            }

            if (GaugeDistance.GetPercent() == 100.0f) {
                m_enableSuccessCountdown = true;
            }

            GaugeDistance.ProgressRunning();

            m_lucyState = 1;
            m_fishingRodState = 1;
        }
    }

    private void updateDistancePointer() {
        // Distance at or below 1% starts the failure countdown. Otherwise the countdown is cleared
        // unless power is at the snap level. This runs after updateGaugeState, so its clearing has
        // the last word.
        if (GaugeDistance.GetPercent() <= 1.0f) {
            m_enableFailedCountdown = true;
        }
        else if (GaugePower.GetPercent() < SnappedMinGaugePercent) {
            m_enableFailedCountdown = false;
        }


        Vector3 position = DistancePointer.transform.position;
        float distance = DistanceMaxX - DistanceMinX;
        // Linear mapping. For example, DistanceMinX -100, DistanceMaxX 100 and 15% give -100 + 200
        // * 0.15 = -70.
        position.x = DistanceMinX + (distance * (GaugeDistance.GetPercent() / 100));

        DistancePointer.transform.position = position;


        // Remaining distance, rounded up. With FishingMaxDistance 100 at 15% this is 85, shown as
        // "85m"; at 100% it shows "0m".
        float labelDistance = FishingMaxDistance - (FishingMaxDistance * (GaugeDistance.GetPercent() / 100));
        labelDistance = Mathf.Ceil(labelDistance);
        DistanceLabel.Text = labelDistance.ToString() + "m";
    }


    private void processReady() {
        // Counts intro frames. Up to 90 the ready animation plays, from 91 to 120 the start panel
        // shows, and from 121 play begins.
        m_readyTime++;

        int width = (int)Mathf.Ceil(ReadyAnimation.pixelDimensions.x);
        int height = (int)Mathf.Ceil(ReadyAnimation.pixelDimensions.y);

        if (ReadyAnimation.IsHidden()) {
            ReadyAnimation.Hide(false);
        }
        if (Blind.IsHidden()) {
            Blind.Hide(false);
        }

        if (m_readyTime > 90) {
            // Integer division moves to the next sheet column every 10 frames. For example, frame
            // 25 gives (2 % 3) * width.
            ReadyAnimation.SetLowerLeftPixel(((m_readyTime / 10) % 4) * width, height);
        }
        else {
            ReadyAnimation.SetLowerLeftPixel(((m_readyTime / 10) % 3) * width, height);
        }

        if (!Slosh.IsHidden())
        {
            Slosh.Hide(true);
        }

        if (m_readyTime > 90) {
            if (!ReadyAnimation.IsHidden()) {
                ReadyAnimation.Hide(true);
            }
            if (!PanelStart.active) {
                PanelStart.active = true;
            }

            // Only the power gauge is started here. The distance gauge starts on the first Playing
            // frame, when updateGaugeState calls ProgressRunning.
            if (m_readyTime > 120) {
                Blind.Hide(true);
                PanelStart.active = false;

                if (Slosh.IsHidden())
                {
                    Slosh.Hide(false);
                }

                m_fishingState = FishingState.Playing;
                GaugePower.ProgressRunning();
            }
        }
    }

    private void processSuccess() {
        // Frames 1..20 play the catch animation at column m_successTime / 5 (0 to 4); later frames
        // show the result panel.
        m_successTime++;

        if (m_successTime <= 20) {
            // Pausing freezes both gauge values, while GaugeProcess keeps redrawing them.
            GaugePower.ProgressPause();
            GaugeDistance.ProgressPause();

            if (SuccessAnimation.IsHidden()) {
                SuccessAnimation.Hide(false);
            }
            if (Blind.IsHidden()) {
                Blind.Hide(false);
            }

            int width = (int)Mathf.Ceil(SuccessAnimation.pixelDimensions.x) * (m_successTime / 5);
            int height = (int)Mathf.Ceil(SuccessAnimation.pixelDimensions.y);

            SuccessAnimation.SetLowerLeftPixel(width, height);
        }
        else {
            if (!SuccessAnimation.IsHidden()) {
                SuccessAnimation.Hide(true);
            }
            if (PanelSuccess.IsHidden()) {
                PanelSuccess.Hide(false);
            }
            if (FishedLength.IsHidden()) {
                FishedLength.Hide(false);
            }
            if (Text_FishedName.IsHidden()) {
                Text_FishedName.Hide(false);
            }
            if (!PanelSuccessEffect.active) {
                PanelSuccessEffect.active = true;
            }
            if (!FishedImage.active) {
                FishedImage.active = true;
            }

            // C# keeps the sign of the remainder, so this holds at m_successTime 25, 40, 55 and
            // then every 15 frames. Each time, the effect turns 3 degrees.
            if (((m_successTime - 40) % 15) == 0) {
                PanelSuccessEffect.transform.Rotate(new Vector3(0.0f, 0.0f, 3.0f));
            }

            // The close button appears from frame 130 of the success sequence.
            if ((m_successTime - 40) >= 90) {
                if (this.CloseButton.IsHidden()) {
					this.CloseButton.Hide(false);
                }
            }
        }
    }

    private void processGameOver() {
        // Runs every frame while GameOver; the IsHidden checks mean each element is shown only
        // once.
        GaugePower.ProgressPause();
        GaugeDistance.ProgressPause();

        if (Blind.IsHidden()) {
            Blind.Hide(false);
        }
        if (PanelFailed.IsHidden()) {
            PanelFailed.Hide(false);
        }

        if (this.CloseButton.IsHidden()) {
			this.CloseButton.Hide(false);
        }
    }

	private void processInGameTimeValues() {
        m_reelTime++;
		m_frameTime++;	
	}
	
	private void processReel() {
		// A held button always reels in. With the button up, the reel goes out only while the
		// distance gauge is decreasing.
		if (m_isButtonDown) {
			doReelIn();
		}
		else if (GaugeDistance.GetBehavior() == GaugeBehaviorState.Decrease) {
            doReelOut();
		}
		else {
			doReelIn();
		}
	}
	
	private void doReelIn() {
		if (EffectReelIn.isPlaying) {
			EffectReelIn.Stop();
		}
		
		if (GaugeDistance.GetPercent() < 100f) {
			// Spin grows with m_reelTime / 2 (integer division). For example, ReelInAcceleration 1
			// and m_reelTime 10 turn the reel -5 degrees this frame. The reel stops turning once
			// distance reaches 100%.
			Reel.transform.Rotate(new Vector3(0.0f, 0.0f, ReelInAcceleration * (m_reelTime / 2) * -1));
			
			// The sound repeats every 5 frames while reeling in.
			if ((m_reelTime % 5) == 0) {
			    EffectReelOut.Play();
			}
		}
		
		// Rod and Lucy use column 2 unless power is above the valid band, where updateGaugeState
		// has already set column 3.
		if (GaugePower.GetPercent() <= MaxValidGaugePercent) {
			m_fishingRodState = 2;	
			m_lucyState = 2;
		}
	}
	
	private void doReelOut() {
		if (EffectReelOut.isPlaying) {
			EffectReelOut.Stop();
		}
		
		if (GaugeDistance.GetPercent() > 0f) {
			// A positive angle turns the reel the other way. Speed ramps the same way as in
			// doReelIn, and the sound repeats every 10 frames.
			Reel.transform.Rotate(new Vector3(0.0f, 0.0f, ReelOutAcceleration * (m_reelTime / 2)));
			
			if ((m_reelTime % 10) == 0) {
				EffectReelIn.Play();
			}
		}
		
		// Column 0 is used only at or below MinValidGaugePercent; otherwise the columns set
		// earlier this frame stay.
		if (GaugePower.GetPercent() <= MinValidGaugePercent) {
			m_fishingRodState = 0;	
			m_lucyState = 0;
		}
	}
	
	private void processSprites() {
        // Each sprite picks its column as state times its rounded pixel width. For example, state
        // 2 with width 64 gives x = 128.
        Lucy.SetLowerLeftPixel(m_lucyState * (int)Mathf.Ceil(Lucy.pixelDimensions.x), (int)Mathf.Ceil(Lucy.pixelDimensions.y));
        FishingRod.SetLowerLeftPixel(m_fishingRodState * (int)Mathf.Ceil(FishingRod.pixelDimensions.x), (int)Mathf.Ceil(FishingRod.pixelDimensions.y));

        if ((m_frameTime % 7) == 0) {
            // Slosh advances every 7 frames through 0, 1, 2. The warning advances every 5 frames
            // through 0..3 but is drawn only while visible.
            m_sloshState = (m_sloshState == 2) ? 0 : (m_sloshState + 1);
        }
        Slosh.SetLowerLeftPixel(m_sloshState * (int)Mathf.Ceil(Slosh.pixelDimensions.x), (int)Mathf.Ceil(Slosh.pixelDimensions.y));

		if ((m_frameTime % 5) == 0) {
            m_warningState = (m_warningState == 3) ? 0 : (m_warningState + 1);
		}

        if (!Warning.IsHidden()) {
            Warning.SetLowerLeftPixel(m_warningState * (int)Mathf.Ceil(Warning.pixelDimensions.x), (int)Mathf.Ceil(Warning.pixelDimensions.y));
        }
	}

	private void processCountDown() {
        // The round fails after 100 consecutive frames with the flag set; the count resets as soon
        // as the flag drops.
        if (m_enableFailedCountdown) {
            m_failedcountdownTime++;

            // Any pending success is cancelled, so both countdowns cannot end the round in the
            // same frame.
            if (m_enableSuccessCountdown) {
                m_enableSuccessCountdown = false;
            }

            if (FaildCountDown.IsHidden()) {
                FaildCountDown.Hide(false);
            }

            if (m_failedcountdownTime >= 100f) {
                m_fishingState = FishingState.GameOver;

                if (!FaildCountDown.IsHidden()) {
                    FaildCountDown.Hide(true);
                }
            }

            // Column m_failedcountdownTime / 30 runs 0, 1, 2, 3 across the 100 frames; for
            // example, frame 65 shows column 2.
            int width = (int)Mathf.Ceil(FaildCountDown.pixelDimensions.x) * (m_failedcountdownTime / 30);
            int height = (int)Mathf.Ceil(FaildCountDown.pixelDimensions.y);

            FaildCountDown.SetLowerLeftPixel(width, height);
        }
		else {
			m_failedcountdownTime = 0;
			
            if (!FaildCountDown.IsHidden()) {
                FaildCountDown.Hide(true);
            }
		}
		
		if (m_enableSuccessCountdown) {
			// The success countdown needs distance to stay at 100%. Any dip cancels it, and the
			// next frame resets its count.
			if (GaugeDistance.GetPercent() < 100f) {
				m_enableSuccessCountdown = false;
			}
			else {
				m_successCountdownTime++;
				
                if (SuccessCountDown.IsHidden()) {
                    SuccessCountDown.Hide(false);
                }
				
				if (m_successCountdownTime >= 100f) {
					// success
					m_fishingState = FishingState.Success;
						
					// Sent once, because the state changes to Success here and processCountDown is
					// not called in that state.
					TapFish.updateToServerFishedInfo();
						
                    if (!SuccessCountDown.IsHidden()) {
                        SuccessCountDown.Hide(true);
                    }
				}
				
				int width = (int)Mathf.Ceil(SuccessCountDown.pixelDimensions.x) * (m_successCountdownTime / 30);
				int height = (int)Mathf.Ceil(SuccessCountDown.pixelDimensions.y);

                SuccessCountDown.SetLowerLeftPixel(width, height);
			}
		}
		else {
			m_successCountdownTime = 0;

            if (!SuccessCountDown.IsHidden()) {
                SuccessCountDown.Hide(true);
            }
		}
	}

	
	private void processRandom() {
		// Applies only while power is strictly inside the valid band. Ten of the 1500 values (0,
		// 150, ..., 1350) pass, a 1-in-150 chance per frame.
		if (GaugePower.GetPercent() > MinValidGaugePercent && GaugePower.GetPercent() < MaxValidGaugePercent) {
			int randomTime = Random.Range(0, 1500);

			if ((randomTime % 150) == 0) {
				// Random.Range excludes the upper bound, so plus becomes -1 or 1 and distance is
				// 8..19. Power can jump out of the band.
				int plus = Random.Range(0, 2);
				int distance = Random.Range(8, 20);
					
				plus = (plus == 0) ? -1 : plus;
							
				GaugePower.SetPercent(GaugePower.GetPercent() + (plus * distance));
			}				
		}
	}

	private void updateFishedImage() {
		// The name and length shown come from SetFishInfo only if it runs before DoReady; an empty
		// name falls back to trash.
		if (m_fishedName == string.Empty) {
			m_fishedName = "Trash01";
		}
		
		// Needs a scene object named "UID" with a UID_Info component. "ENG" selects English text,
		// "CHN" leaves the name blank, and any other value selects the Korean text.
		string country = GameObject.Find("UID").GetComponent<UID_Info>().Country;
		
		string iName = string.Empty;
		string wName = string.Empty;		
		
		switch(m_fishedName) {
		case "Fish01":
			if (country == "ENG") {
				Text_FishedName.Text = "Boarfish";
			}
			else if (country == "CHN") {
				Text_FishedName.Text = string.Empty;
			}
			else {
				Text_FishedName.Text = "줄돔";
			}
			
			iName = "Fish01Name";
			
			break;
		case "Fish02":
			if (country == "ENG") {
				Text_FishedName.Text = "FlatFish";
			}
			else if (country == "CHN") {
				Text_FishedName.Text = string.Empty;
			}
			else {
				Text_FishedName.Text = "광어";
			}
			
			iName = "Fish02Name";
			
			break;
		case "Fish03":
			if (country == "ENG") {
				Text_FishedName.Text = "Porgy";
			}
			else if (country == "CHN") {
				Text_FishedName.Text = string.Empty;
			}
			else {
				Text_FishedName.Text = "우럭";
			}
			
			iName = "Fish03Name";
			
			break;
		case "Trash01":
		case "Trash02":
		case "Trash03":
		// Trash names and any unknown name share the trash label, but the image still loads by
		// m_fishedName.
		default:
			if (country == "ENG") {
				Text_FishedName.Text = "Trash";
			}
			else if (country == "CHN") {
				Text_FishedName.Text = string.Empty;
			}
			else {
				Text_FishedName.Text = "쓰레기";
			}
			
			iName = "TrashName";
			
			break;
		}
		
		// The texture is loaded from Resources under the raw name; for example, "Fish02" loads
		// FishGame/FishIMG/Fish02.
		FishedImage.renderer.material.mainTexture = Resources.Load("FishGame/FishIMG/" + m_fishedName, typeof(Texture)) as Texture;
		
		FishedLength.Text = m_fishedLength.ToString() + "cm";
	}
	
	
	void delegateReelButton(ref POINTER_INFO ptr) {
        POINTER_INFO.INPUT_EVENT evt = ptr.evt;

        if (m_fishingState == FishingState.Playing) {
            if (evt == POINTER_INFO.INPUT_EVENT.PRESS) {
                // m_reelTime resets only when the button changes state, which restarts the reel's
                // spin-up; repeated PRESS events keep the count.
                if (!m_isButtonDown) {
                    m_reelTime = 0;
                }
                m_isButtonDown = true;

                // Power rises while the button is held and falls after release. Each call also
                // restarts the gauge's own acceleration ramp.
                GaugePower.DoIncreaseGauge();
            }
            else if (
                     (evt == POINTER_INFO.INPUT_EVENT.TAP) ||
                     (evt == POINTER_INFO.INPUT_EVENT.RELEASE) ||
                     (evt == POINTER_INFO.INPUT_EVENT.RELEASE_OFF)
                    ) {
                if (m_isButtonDown) {
                    m_reelTime = 0;
                }
                m_isButtonDown = false;

                GaugePower.DoDecreaseGauge();
            }
        }
	}
	
	void delegateCloseButton(ref POINTER_INFO ptr) {
		if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP) {
			// The Success state reports success; any other state reports failure.
			if (m_fishingState == FishingState.Success) {
				TapFish.DoMinigameSuccess();
			}
			else {
				TapFish.DoMinigameFailed();
			}
		}
	}
	
	public void DoReady() {
		// initializeGame resets all round state before updateFishedImage fills in the catch panel.
		initializeGame();
		updateFishedImage();

		GaugePower.ProgressStop();
		GaugeDistance.ProgressStop();

		// Starting values are 50% power and 15% distance. Both gauges stay paused until
		// processReady starts the power gauge.
		GaugePower.SetPercent(50);
		GaugeDistance.SetPercent(15);

		GaugePower.ProgressPause();
		GaugeDistance.ProgressPause();

		// Places the pointer and label for the 15% start before the first Playing frame.
		updateDistancePointer();

		m_fishingState = FishingState.Ready;
	}
	
	public void SetFishInfo(string fishedName, float fishedLength) {
		m_fishedName = fishedName;
		m_fishedLength = fishedLength;
	}
	
	private void initializeGame() {
		// Removing each delegate before adding it keeps one delegate per button when DoReady runs
		// for another round.
		ReelButton.RemoveInputDelegate(delegateReelButton);
		ReelButton.AddInputDelegate(delegateReelButton);
		this.CloseButton.RemoveInputDelegate(delegateCloseButton);
		this.CloseButton.AddInputDelegate(delegateCloseButton);

		// Lucy and the rod start on column 1, the valid-band pose.
		m_lucyState = 1;
		m_fishingRodState = 1;
		m_sloshState = 0;
		m_warningState = 0;
		
		m_countdownState = 0;
		
		m_frameTime = 0;
		m_reelTime = 0;
		m_readyTime = 0;
		m_successTime = 0;
		
		m_countdownTime = 0;
		m_failedcountdownTime = 0;
		m_successCountdownTime = 0;
		
		m_isButtonDown = false;
		m_enableFailedCountdown = false;
		m_enableSuccessCountdown = false;
		
		Warning.Hide(true);
		
		PanelStart.active = false;
		
		FaildCountDown.Hide(true);
		SuccessCountDown.Hide(true);
		
		SuccessAnimation.Hide(true);
		
		PanelFailed.Hide(true);
		PanelSuccess.Hide(true);
		PanelSuccessEffect.active = false;
		
		Blind.Hide(true);
		
		FishedLength.Hide(true);
		FishedName.active = false;
		Text_FishedName.Hide(true);
		FishedImage.active = false;

		this.CloseButton.Hide(true);
	}
}
