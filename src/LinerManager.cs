/*
 * Spawns a Liner prefab on a timer. Start replaces non-positive inspector settings with defaults.
 * StartTimer or ResetSpawnTime records a begin time and picks a delay, and PauseTimer zeroes the
 * begin time, which Update treats as stopped. A successful spawn pauses the timer, so
 * ResetSpawnTime or StartTimer must be called again to schedule the next liner.
 */
using UnityEngine;

public class LinerManager : MonoBehaviour
{
	private	const int DefaultFirstSpawnTime = 30;
	private	const int DefaultSpawnTime = 90;
	private	const int DefaultTermTime = 15;
	//生成する liner object
	public	Liner	LinerObject;
	
	public GameObject MiniGameObject;
	
	public	int		FirstSpawnTimePerSec;
	public	int		SpawnTimePerSec;
	public	int		SpawnTermTimePerSec;
	public	int		SpawnCount;
	
	private	int		m_spawnTime;
	private	int		m_spawnedLinerCount;
	private	float	m_beginTime;
	private	bool 	m_isSpawnedLiner;
	
	// Use this for initialization
	void Start ()
	{
		if( this.FirstSpawnTimePerSec <= 0 )
		{
			this.FirstSpawnTimePerSec = DefaultFirstSpawnTime;
		}
		if( this.SpawnTimePerSec <= 0 )
		{
			this.SpawnTimePerSec = DefaultSpawnTime;
		}
		if( this.SpawnTermTimePerSec <= 0 )
		{
			this.SpawnTermTimePerSec = DefaultTermTime;
		}
		if( this.SpawnCount < 1 )
		{
			this.SpawnCount = 1;
		}
		m_beginTime = 0.0f;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// A begin time of zero means paused; m_isSpawnedLiner blocks repeat spawns until the next
		// reset.
		if( m_beginTime != 0.0f && isRemainSpawnedLiner() && this.isSpawnTime() && !m_isSpawnedLiner )
		{
			spawnLiner();
		}
	}

	public void StartTimer()
	{
		this.ResetSpawnTime();
	}
	public void PauseTimer()
	{
		m_beginTime = 0.0f;
	}

	public void ResetSpawnTime()
	{
		m_beginTime = Time.time;
		m_isSpawnedLiner = false;
		if(m_spawnedLinerCount == 0)
		{
			m_spawnTime = FirstSpawnTimePerSec;
		}
		else
		{
			// The integer Random.Range excludes its maximum, so with defaults of 90 and 15 the
			// delay is 90 to 104 seconds.
			m_spawnTime = Random.Range( SpawnTimePerSec, SpawnTimePerSec+SpawnTermTimePerSec );
		}
	}

	/// <summary>
	/// line を生成します
	/// </summary>
	private void spawnLiner()
	{
		//level 1~5まで出現しない
		PlayerManager m_playerManager = GameObject.FindGameObjectWithTag("PlayerManager").GetComponent<PlayerManager>();
		// This early return neither sets the flag nor pauses, so Update retries every frame while
		// the timer runs.
		if( m_playerManager.level <= 5 || Application.loadedLevelName != "Level" )
		{
			return;
		}
		
		m_isSpawnedLiner = true;
		
		
		//リスナーの出現を停止させる
		this.m_spawnedLinerCount++;
		this.PauseTimer();
		

		
		//インスタンスを生成
		Instantiate(this.LinerObject);
		
	}
	
	/// <summary>
	/// 指定回数の制限チェック
	/// </summary>
	/// <returns>
	/// A <see cref="System.Boolean"/>
	/// </returns>
	private bool isRemainSpawnedLiner()
	{
		return ( this.m_spawnedLinerCount < this.SpawnCount );
	}
	
	/// <summary>
	/// 出現する時間になっているかどうかチェックします
	/// </summary>
	/// <returns>
	/// A <see cref="System.Boolean"/>
	/// </returns>
	private bool isSpawnTime()
	{
		// Elapsed time is floored, so 14.7 seconds against a 15-second delay is not yet due.
		return ( Mathf.Floor(Time.time - m_beginTime) >= m_spawnTime );
	}
}
