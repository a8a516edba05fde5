/*
 * Keeps and shows a hit-combo counter. add_hit_num extends the combo while hits arrive within
 * hit_combo_hold_time of each other, and it queues each new total. Each frame, update_combo shows
 * at most one queued total per hit_show_interval with a scale pop. It then drains the timer slider
 * over hit_fade_interval and hides the counter once the slider is empty.
 */
using UnityEngine;
using System.Collections.Generic; 

namespace Jalledex
{
public class KComboHitContrl : KBehaviour
{
    public GameObject number_hits;
    public GameObject number_hits_txt;
    public GameObject number_hit_time_slider;

    public float last_hit_time = 0.0f;
    public int hit_combo_cnt = 0;
    public float hit_fade_passed_time = 0.0f;
    public bool hit_fading = false;
    public bool is_visible = false;

    public float last_show_combo_trigger_time = 0.0f;
 	public float last_show_combo_passed_time = 0.0f;
 	public int max_hit = 0; 

    public float hit_fade_interval = 1.5f;
    //连击hold时间
	public float hit_combo_hold_time = 3.0f;
    public float hit_scale = 1.0f;
    public float hit_scale_time = 0.015f;
    public float hit_show_interval = 0.03f;
    public float scale_size = 0.7f;
    public List<int> hit_combo_queue = new List<int>();
    public int max_queue_sise = 1;

    void Start ()
    {

    }


    void Update ()
    { 
        update_combo();
    }


    public void ResetMaxHit()
    {
        max_hit = 0;
    }

    void SetVisible(bool visible)
    {
        if (is_visible == visible) {
            return;
        }

        is_visible = visible;

        KNGUIHelp.slider_set_progress(number_hit_time_slider, 1);
        KNGUIHelp.ui_set_visible(number_hits, is_visible);
    }

    public void add_hit_num(int count)
    {
        float cur_time = KTime.GetTime();
        // With a hold time of 3, hits of 2 at t=1 and 3 at t=2 make a combo of 5. A hit of 1 at
        // t=6 comes 4 s after the last, so the queue clears and the combo restarts at 1.
        if (cur_time - last_hit_time <= hit_combo_hold_time) {
            if (hit_combo_queue.Count >= max_queue_sise) {
                hit_combo_queue.RemoveAt(0);
            }
            hit_combo_cnt += count;
        } else {
            hit_combo_queue.Clear();
            hit_combo_cnt = count;
        }

        if (max_hit < hit_combo_cnt) {
            max_hit = hit_combo_cnt;
        }

        SetVisible(true);
        last_hit_time = cur_time;
        hit_fade_passed_time = 0.0f;
        hit_fading           = false; 
        hit_combo_queue.Add(hit_combo_cnt);
    }

    public void update_combo()
    {
        int cnt = hit_combo_queue.Count;
        float cur_time = KTime.GetTime();
        last_show_combo_passed_time = cur_time - last_show_combo_trigger_time;

        if (cnt > 0 && last_show_combo_passed_time >= hit_show_interval) {
            int ctn = hit_combo_queue[0];
            hit_combo_queue.RemoveAt(0);

            last_show_combo_trigger_time = cur_time;
            last_show_combo_passed_time = 0;
            KNGUIHelp.label_set_text(number_hits_txt, ctn.ToString());
        }

        // The scale falls linearly from 1 + scale_size to 1. With 0.7 and 0.03 it is 1.7 right
        // after a show, 1.35 after 0.015 s, and 1 from then on. The hit_scale > 1 test gives one
        // last pass that lands on exactly 1.
        if (last_show_combo_passed_time <= hit_show_interval || hit_scale > 1) {
            float tmp_scale = scale_size * (hit_show_interval - last_show_combo_passed_time) / hit_show_interval;
            tmp_scale = Mathf.Max( tmp_scale ,0);
            hit_scale = 1.0f + tmp_scale;
            number_hits_txt.transform.localScale = new Vector3(hit_scale, hit_scale, hit_scale);
        }

        if (hit_fade_passed_time < hit_fade_interval) {
            if (!hit_fading) {
                hit_fading = true;
                hit_fade_passed_time = 0;
            }

            hit_fade_passed_time += KTime.GetDeltaTime();
            // With a 1.5 s interval the slider reads 0.5 after 0.75 s. At 0 the counter hides, and
            // the clock, now past the interval, stops this block until the next hit resets it.
            float process = 1-(hit_fade_passed_time/hit_fade_interval);
            if (process > 0) {
                KNGUIHelp.slider_set_progress(number_hit_time_slider, process);
            } else {
                SetVisible(false);
            }
        }
    }
}
}
