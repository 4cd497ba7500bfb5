/*
 * Holds game state shared across scripts as public fields on one lazily created object reached
 * through Instance. It is a plain C# class, not a MonoBehaviour, so it lives outside any scene and
 * is not destroyed along with scene objects. Fields start at their declared values or at the
 * defaults of false and 0. Drag4 writes is_old_position on press and reads it back on release.
 */
using UnityEngine;

public class GameManager  {

	public bool check = false;
	public int i_is_getInt;
	public bool b_tab_1;
	public bool b_tab_2;
	public bool b_tab_3;
	public bool b_tab_4;
	public bool b_tab_5;
	public bool b_gift_p_1, b_gift_p_2, b_gift_p_3, b_gift_p_4, b_gift_p_5, b_gift_p_6, b_gift_p_7, b_gift_p_8, b_gift_p_9;
	/// <summary>
	/// One slot for all draggable objects: each press overwrites whatever an earlier press stored.
	/// </summary>
	public Vector3 is_old_position;
	public bool b_is_tf;
	public bool pack8 = false;
	public bool pack9 = false;
	public bool pack6 = false;
	public bool pack7 = false;
	public bool move_car=false;
	public float f_is_scaling;
	public float i_timer = 0;
	public int ctr = 0;
	public int ctr1 = 0;
	public int count=0;
	public int countl1=0;
	public int inc = 0;
	public int g4 = 0;
	public bool flag = false;
	public bool fg1 = false;
	public bool fg2 = false;
	public bool flag2 = false;
	public bool i_time = false;
	public bool flag3=false;
	public bool flag4=false;
	public bool fg3 = false;
	public bool fg4 = false;
	public bool fg5 = false;
	public int g2=0;
	public int g1=0;
	public int countp1 = 0;
	public int p=0;
	public int m=0;
	public int n=0;
	public int g3=0;
	public int g5=0;
	public int countbox1=0;
	public int countb1=0;
	public int counter3 = 0;
	public int counter2 =0;
	public int count1=0;
	public int counter=0;
	public int counter1=0;
	public int i = 0;
	public int j=0;
	public int k=0;
	public int game = 0;
	public int countpiece=0;
	public int countpiece1=0;
	public int countpiece2=0;
	public int countpiece3=0;
	public bool pack4=false;
	public bool pack5=false;
	public bool pack1=false;
	public bool pack2=false;
	public bool pack3=false;
	public bool true1=false;
	public bool true2=false;
	public bool true4=false;
	public bool true3=false;
	public bool b=false;
	public bool c=false;
	public bool colrdec=false;
	public bool colrdec1=false;
	public bool btn1=false;
	public bool btn2=false;
	public bool btn3=false;
	public bool a1=false;
	public bool a2=false;
	public bool a3=false;
	public bool p1 = false;
	public bool p2 = false;
	public bool p3 = false;
	public bool p4 = false;
	public bool p5 = false;
	public bool p6 = false;

	public bool bug_bool = false;
	public bool spray_collider = false;
	public bool enter_loop = false;

	public bool a =false;
	public bool b1 = false;
	public bool c1 = false;
	public int countmud = 0;
	public int dig_count = 0;
	public int fill_count = 0;
	public int wash_count = 0;
	public int corn_count = 0;
	public int dig_count1=0;

	private static GameManager instance;

	/// <summary>
	/// The private constructor means Instance is the only way to obtain the object, so every caller
	/// shares the same fields.
	/// </summary>
	private GameManager()
	{
	}
	
	public static GameManager Instance
	{
		get 
		{
			// Created on first read; later reads return the same object, so field values persist
			// between calls.
			if (instance == null)
			{
				instance = new GameManager();
			}
			return instance;
		}
	}


}
