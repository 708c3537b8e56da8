/*
 * Copies a ball component's motion state and steps that copy forward without changing the scene
 * object. update returns 1 while scoring, ready, pause or resume states apply, or when the ball
 * falls below y 0.215 on a non-zero framerate step; otherwise it returns 0. Each step bounces the
 * ball off walls at x ±1.96 and the ceiling at y 2.72, deflects it around a central column, and
 * counts each contact in crashcount.
 */
using UnityEngine;

public class tempball {
	public Vector2 moving;
	public float chile;
	public float adder;
	public Vector3 position;
	public int crashcount;
	public float framerate;
	public Vector3 prevposition;
	
	public tempball(GameObject ball)
	{
		moving=ball.GetComponent<ball>().moving;
		chile=ball.GetComponent<ball>().chile;
		adder=ball.GetComponent<ball>().adder;
		position=ball.transform.position;
		prevposition=ball.GetComponent<ball>().prevposition;
		crashcount=0;
		framerate=0;
	}
	
	public int update()
	{
		if(gameprocess.Instance.scoregetflag==true && gameprocess.Instance.m_status!=gameprocess.GameStatus.GameResultMode && gameprocess.Instance.demogameoverflag==false)
		{
			return 1;
		}

		if(gameprocess.Instance.m_status==gameprocess.GameStatus.ReadyMode ||
		   gameprocess.Instance.m_status==gameprocess.GameStatus.Pause ||
		   gameprocess.Instance.m_status==gameprocess.GameStatus.Resume)
		{
			return 1;
		}

		chile += moving.x;

		// framerate is zero on calls 1, 6, 11 and so on; only on those calls is adder forced to
		// 0.015 and a negative chile raised by 0.5.
		if (framerate==0f)
		{
			adder=0.015f;
			
			if(chile<0.0f)
			{
				chile += 0.5f;
			}
		}
		
		// The step factor is about 0.2083, so a moving of (0.1,0.2) shifts the position by about
		// (0.021,0.042).
		position=new Vector3(position.x+moving.x * 0.008333334f * 25f, position.y + moving.y * 0.008333334f * 25f, position.z);

		float ballpositionx=position.x;

		if(ballpositionx < -1.96 || ballpositionx > 1.96f)
		{
			if (ballpositionx < -1.96f)
			{
				position=new Vector3(-1.96f, position.y, position.z);
			}
			else
			{
				position=new Vector3( 1.96f, position.y, position.z);
			}
			
			moving=new Vector2(-moving.x, moving.y);
			crashcount++;
		}

		if (position.y + moving.y > 2.72f)
		{
			moving=new Vector2(moving.x, -moving.y);
			position=new Vector3(position.x,2.72f,position.z);
			crashcount++;
		}

		// Column where |x| <= 0.24 and y < 1.16: the band from 0.8 up forces upward motion, and
		// below 0.8 the ball is pushed away from the centre.
		if (Mathf.Abs(position.x)<=0.24f)
		{
			if (position.y < 1.16f)
			{
				crashcount++;
				
				if(position.y>=0.8f)
				{
					if(moving.y<0f)
					{
						moving=new Vector2(moving.x,Mathf.Abs(moving.y));
					}
				}
				else{
				
					if(position.x <= 0)
					{
						if (moving.x > 0.0f)
						{
							// For example, a moving.x of 0.1 with an adder of 0.015 on the left
							// side becomes -0.115; a moving.x of zero is left unchanged.
							moving = new Vector2(-(moving.x + adder), moving.y);
						}
						else if (moving.x < 0.0f)
						{
							moving = new Vector2(-(Mathf.Abs(moving.x) + adder), moving.y);
						}
					}
					else
					{
						if (moving.x > 0.0f)
						{
							moving = new Vector2((moving.x + adder), moving.y);
						}
						else if (moving.x < 0.0f)
						{
							moving = new Vector2((Mathf.Abs(moving.x) + adder), moving.y);
						}
					}
				}
			}
		}
		
		if (framerate==0f)
		{
			// Gravity is only subtracted on zero-framerate steps, and only while the next y stays
			// at or above 0.215.
			if(position.y+moving.y >= 0.215f)
			{
				prevposition=position;
				moving=new Vector2(moving.x,moving.y-adder);

			}
		}
		else
		{
			if(position.y < 0.215f)
			{
				return 1;
			}
		}

		// Each call adds 1/120; the fifth call reaches about 0.0417, which is at least 0.04, so it
		// wraps to zero.
		framerate+=0.008333334f;
		if (framerate >= 0.04f)
		{
			framerate=0f;
		}
		
		return 0;
	}
}
