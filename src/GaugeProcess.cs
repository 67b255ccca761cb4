/*
 * Drives a bar that fills along one axis from a 0..100 percent value and moves that value each
 * frame while running. Callers choose the direction with DoIncreaseGauge or DoDecreaseGauge, and
 * start or freeze movement with ProgressRunning, ProgressPause and ProgressStop. Speed ramps up:
 * Update moves the percent by AccelerationValue times m_time / 5, and LateUpdate advances m_time
 * only while running. A gauge therefore speeds up the longer it keeps one direction.
 */
using UnityEngine;

public class GaugeProcess : MonoBehaviour
{
    
	public GaugeDirection Direction;
    public float InitialPercent;
    public float AccelerationValue;

	private float m_gaugeTextureWidth;
	private float m_gaugeTextureHeight;

	private int m_time;
	
	/// <summary>
	/// Clamped to 0..100 only when the gauge is drawn, so an out-of-range SetPercent value can be
	/// read back until the next Update.
	/// </summary>
	private float m_percent;
	
	private GaugeState m_state;
	
	private GaugeBehaviorState m_behaviorState;

	
	// Use this for initialization
	void Start () {
		m_gaugeTextureWidth = this.renderer.material.mainTexture.width;
		m_gaugeTextureHeight = this.renderer.material.mainTexture.height;
		
		m_percent = InitialPercent;
		m_behaviorState = GaugeBehaviorState.Decrease;
		
		m_state = GaugeState.Stop;
		
		m_time = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if ((m_state == GaugeState.Running) || (m_state == GaugeState.Pause)) {
			if (m_state == GaugeState.Running) {
				// m_time / 5 is integer division, so m_time 0..4 gives no movement. For example,
				// AccelerationValue 0.5 with m_time 12 moves 0.5 * 2 = 1 point this frame.
				float t = m_time / 5;

                if (m_behaviorState == GaugeBehaviorState.Increase) {
                    m_percent = m_percent + (AccelerationValue * t);
                }
                else {
                    m_percent = m_percent - (AccelerationValue * t);
                }					
			}
			
			// Paused gauges still redraw, so a SetPercent during a pause is clamped and shown.
			updateGauge();
		}
	}

	void LateUpdate() {
		if (m_state == GaugeState.Running) {
			m_time++;
		}
		else if ((m_state == GaugeState.Stop) && (m_time != 0)) {
			m_time = 0;
		}
	}

    #region Public Methods
    public float GetAccelration() {
        return AccelerationValue * (m_time / 5);
    }

    public float GetPercent() {
        return m_percent;
    }

    public void SetPercent(float percent) {
        m_percent = percent;
    }

    public GaugeBehaviorState GetBehavior() {
        return m_behaviorState;
    }

    public GaugeState GetState() {
        return m_state;
    }

    public void ProgressRunning() {
        if (m_state != GaugeState.Running) {
            m_state = GaugeState.Running;
        }
    }

    public void ProgressPause() {
        if (m_state != GaugeState.Pause) {
            m_state = GaugeState.Pause;
        }
    }

    public void ProgressStop() {
        if (m_state != GaugeState.Stop) {
            m_state = GaugeState.Stop;
        }
    }

    public void DoIncreaseGauge() {
        m_behaviorState = GaugeBehaviorState.Increase;

        // Changing direction restarts the ramp from zero speed.
        m_time = 0;
    }

    public void DoDecreaseGauge() {
        m_behaviorState = GaugeBehaviorState.Decrease;

        m_time = 0;
    }
    #endregion


    /// Private Methods
    private float normalizePercent() {
		if (m_percent < 0.0f) {
			m_percent = 0.0f;
		}
		else if (m_percent > 100.0f) {
			m_percent = 100.0f;
		}
		
		return m_percent / 100.0f;
	}
	
	private void updateGauge() {
		float scaleX = 1.0f;
		float scaleY = 1.0f;

		float scaleZ = 1.0f;

		// Horizontal gauges scale in x and all others in y. The texture scale matches, so the
		// visible part is cropped rather than squashed.
		if (Direction == GaugeDirection.Horizontal) {
			scaleX = normalizePercent();
		}
		else {
			scaleY = normalizePercent();
		}
		
		Vector3 scale = new Vector3(scaleX, scaleY, scaleZ);
		Vector2 textureScale = new Vector2(scaleX, scaleY);

		this.transform.localScale = scale;
		this.renderer.material.mainTextureScale = textureScale;
	}
}
