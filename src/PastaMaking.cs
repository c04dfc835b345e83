/*
 * Runs a scripted cooking scene as a chain of iTween animations, where each tween's "oncomplete"
 * names the next method of this component and Unity's Invoke covers the fixed pauses. At each
 * hand-off point a method attaches drag components (PastaDrag, SpoonDrag or ItemsThrowDrag, plus a
 * button or scale effect) to one scene object and the chain stops. It resumes only when one of the
 * public stage methods (PanCome, JugRotate, BRotate, OilCome, MRotate and the others) is called
 * from outside, since nothing in this class calls them. State passes between steps through the two
 * GameManager pan flags, sprite alpha values and parent links that later steps depend on. Every
 * object is looked up by name with GameObject.Find each time, so a renamed or inactive object
 * makes that step throw a NullReferenceException and breaks the chain.
 */
using UnityEngine;

/// <summary>
/// Holds no progress counter of its own: the current stage is implied by which tween callback or
/// Invoke is pending and which objects already carry drag components.
/// </summary>
public class PastaMaking : MonoBehaviour {

    /// <summary>
    /// Assigned in the Inspector and kept inactive until CookingStart switches it on; it is the
    /// only object reached through a field rather than by name.
    /// </summary>
    public GameObject BG2;
    // Use this for initialization
    void Start()
    {
        // Both pan flags are cleared first, and each is raised only in the method that makes the
        // pan draggable for its stage (AddDragPan for PanToStove, AddDragPan2 for PanToPlate).
        GameManager.Instance.PanToStove = false;
        GameManager.Instance.PanToPlate = false;
        // Waits 0.3 s before the lighter becomes draggable; Invoke looks the method up by its
        // string name, so renaming AddDragLighter without changing this string silently skips the
        // step.
        Invoke("AddDragLighter", 0.3f);
    }
    
    /// <summary>
    /// First hand-off point: after this the scene waits for an outside call to PanCome.
    /// </summary>
    void AddDragLighter()
    {
        GameObject.Find("Lighter").AddComponent<PastaDrag>();
        GameObject.Find("Lighter").AddComponent<ButtonEffect>();
    }
    /// <summary>
    /// Brings the pan in over 1 s and moves the lighter aside over 0.4 s at the same time; only the
    /// pan's tween names a follow-up, so AddDragPan runs at about 1 s.
    /// </summary>
    public void PanCome()
    {
        iTween.MoveTo(GameObject.Find("Pan"), iTween.Hash("x", 2.15f, "y", -1.36f, "time",1f, "easetype", iTween.EaseType.linear,
            "oncomplete", "AddDragPan", "oncompletetarget", gameObject));
        iTween.MoveTo(GameObject.Find("Lighter"), iTween.Hash("x", -3.6f, "y", -1.11f, "time",0.4f, "easetype", iTween.EaseType.linear,
            "oncomplete", "", "oncompletetarget", gameObject));

        // This trio (a numbered "task" sound, the shared "task" sound and a numbered particle
        // burst) marks each finished stage and repeats with different numbers throughout.
        GameObject.Find("task1").GetComponent<AudioSource>().Play();
        GameObject.Find("task").GetComponent<AudioSource>().Play();
        GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
    }
    /// <summary>
    /// Raises PanToStove before attaching the drag components, so the flag is already set once the
    /// pan can be dragged.
    /// </summary>
    void AddDragPan()
    {
        GameManager.Instance.PanToStove = true;
        GameObject.Find("Pan").AddComponent<PastaDrag>();
        GameObject.Find("Pan").AddComponent<ScaleBtnEffect>();
    }
    /// <summary>
    /// Nothing in this class calls this; the jug arrives over 1 s and AddDragJug then makes it
    /// draggable.
    /// </summary>
    public void JugCome()
    {
        iTween.MoveTo(GameObject.Find("Jug"), iTween.Hash("x", 2.91f, "y", -1.76f, "time", 1f, "easetype", iTween.EaseType.linear,
            "oncomplete", "AddDragJug", "oncompletetarget", gameObject));
    }
    void AddDragJug()
    {
        GameObject.Find("Jug").AddComponent<PastaDrag>();
        GameObject.Find("Jug").AddComponent<ScaleBtnEffect>();
    }
    /// <summary>
    /// Tilts the jug to an absolute 80° about z, not by 80°, so a repeated call from the same pose
    /// moves nothing further.
    /// </summary>
    public void JugRotate()
    {
        iTween.RotateTo(GameObject.Find("Jug"), iTween.Hash("z", 80f, "time", 1f, "easetype", iTween.EaseType.linear,
           "oncomplete", "pouring", "oncompletetarget", gameObject));
    }
    /// <summary>
    /// The water level object scales up to 1 after a 0.5 s delay over 2.5 s, so JugBack fires about
    /// 3 s after pouring starts and only then stops the stream particles and sound.
    /// </summary>
    void pouring()
    {
        GameObject.Find("watr").GetComponent<ParticleSystem>().Play();
        GameObject.Find("PouringSound").GetComponent<AudioSource>().Play();
        iTween.ScaleTo(GameObject.Find("WaterL"), iTween.Hash("x", 1f, "y", 1f, "time", 2.5f, "delay",.5f, "easetype", iTween.EaseType.linear,
            "oncomplete", "JugBack", "oncompletetarget", gameObject));
    }
    /// <summary>
    /// The jug turns back to 0° over 1 s; its slide out waits 2 s, so it leaves upright. Only x is
    /// given, so it keeps its height, and BowlCome runs about 3 s after this method.
    /// </summary>
    void JugBack()
    {
        GameObject.Find("watr").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("PouringSound").GetComponent<AudioSource>().Stop();
        iTween.RotateTo(GameObject.Find("Jug"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear,
           "oncomplete", "", "oncompletetarget", gameObject));
        iTween.MoveTo(GameObject.Find("Jug"), iTween.Hash("x", 8.4f, "time", 1f, "delay", 2f, "easetype", iTween.EaseType.linear,
            "oncomplete", "BowlCome", "oncompletetarget", gameObject));

        GameObject.Find("task3").GetComponent<AudioSource>().Play();
        GameObject.Find("task").GetComponent<AudioSource>().Play();
        GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
    }
    /// <summary>
    /// Entered from JugBack's move, so the bowl appears only once the jug has left.
    /// </summary>
    void BowlCome()
    {
        iTween.MoveTo(GameObject.Find("Bowl"), iTween.Hash("x", 2.67f, "y", -1.22f, "time", 1f, "easetype", iTween.EaseType.linear,
           "oncomplete", "AddDragP", "oncompletetarget", gameObject));
    }
    /// <summary>
    /// Makes the bowl draggable and shows the first arrow by setting its tint to opaque white.
    /// </summary>
    void AddDragP()
    {
        GameObject.Find("Bowl").AddComponent<PastaDrag>();
        GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
    }
    /// <summary>
    /// Nothing in this class calls this; after the 101° tilt, PMove sends the pieces across.
    /// </summary>
    public void BRotate()
    {
        iTween.RotateTo(GameObject.Find("Bowl"), iTween.Hash("z", 101f , "time", 1f, "easetype", iTween.EaseType.linear,
           "oncomplete", "PMove", "oncompletetarget", gameObject));
    }
    void PMove()
    {
        // Covers p1 to p7, so the bound is 8. Only the last of the seven moves names BRotateBack as
        // its "oncomplete", so the bowl turns back once.
        for (int i = 1; i < 8; i++)
        {
            // Uses world coordinates (no "isLocal"), so all seven pieces converge on the same
            // point whatever their parents are.
            iTween.MoveTo(GameObject.Find("p"+i), iTween.Hash("x", -1.85f, "y", -1.26f, "time", 1f, "easetype", iTween.EaseType.linear,
             "oncomplete", i == 7 ? "BRotateBack" : "", "oncompletetarget", gameObject));
        }
    }
    /// <summary>
    /// Called by the last piece's tween. From here: the bowl turns back at 1–2 s and slides out at
    /// 2–3 s, while the water level shrinks and PastaL grows from 1 to 3.5 s, when plateCome runs.
    /// </summary>
    public void BRotateBack()
    {        
        for (int i = 1; i < 8; i++)
        {
            // Detaches p1–p7 from any parent so later moves of that parent no longer carry them;
            // plateCome re-parents them to the pan.
            GameObject.Find("p" + i).transform.parent = null;
        }

        // Setting alpha to 1 reveals PastaL; this scene uses alpha 0/1 on tk2dSprite tints to hide
        // and show objects in place of activating them.
        GameObject.Find("PastaL").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);      
        GameObject.Find("Steam").GetComponent<ParticleSystem>().Play();
        GameObject.Find("BoilingSound").GetComponent<AudioSource>().Play();
        iTween.RotateTo(GameObject.Find("Bowl"), iTween.Hash("z", 0f, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.linear,
           "oncomplete", "", "oncompletetarget", gameObject));
        iTween.MoveTo(GameObject.Find("Bowl"), iTween.Hash("x", 6.38f, "time", 1f, "delay", 2f, "easetype", iTween.EaseType.linear,
            "oncomplete", "", "oncompletetarget", gameObject));
        // Only this shrink names a follow-up, so plateCome waits for the full 3.5 s even though
        // the bowl's moves end at 3 s.
        iTween.ScaleTo(GameObject.Find("WaterL"), iTween.Hash("x", 0f, "y", 0f, "time", 2.5f, "delay", 1f, "easetype", iTween.EaseType.linear,
            "oncomplete", "plateCome", "oncompletetarget", gameObject));
        GameObject.Find("task4").GetComponent<AudioSource>().Play();
        GameObject.Find("task").GetComponent<AudioSource>().Play();
        GameObject.Find("Particle4").GetComponent<ParticleSystem>().Play();
        // Shares the water shrink's delay and duration, so PastaL reaches 0.8 × 1 as the water
        // vanishes; the z scale stays unchanged.
        iTween.ScaleTo(GameObject.Find("PastaL"), iTween.Hash("x", 0.8f, "y", 1f, "time", 2.5f, "delay", 1f, "easetype", iTween.EaseType.linear,
           "oncomplete", "", "oncompletetarget", gameObject));

    }
    /// <summary>
    /// Parents the pieces and PastaL to the pan so they ride along with its later drag, tilt and
    /// exit; PMove2's local move depends on PastaL being a child of the pan.
    /// </summary>
    void plateCome()
    {
        for (int i = 1; i < 8; i++)
        {
            GameObject.Find("p" + i).transform.parent = GameObject.Find("Pan").transform;
        }
        GameObject.Find("PastaL").transform.parent = GameObject.Find("Pan").transform;
        // The plate waits 2 s, then arrives over 1 s, so AddDragPan2 runs about 3 s after this
        // method.
        iTween.MoveTo(GameObject.Find("plate"), iTween.Hash("x", 3.09f, "y", -1.5f, "time", 1f, "delay", 2f, "easetype", iTween.EaseType.linear,
            "oncomplete", "AddDragPan2", "oncompletetarget", gameObject));
        // Ends the steam and boiling loop started in BRotateBack.
        GameObject.Find("Steam").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("BoilingSound").GetComponent<AudioSource>().Stop();
    }
    /// <summary>
    /// Raises PanToPlate before the pan gets its second drag; PanToStove is never cleared again, so
    /// after this both flags are true.
    /// </summary>
    void AddDragPan2()
    {
        GameManager.Instance.PanToPlate = true;
        GameObject.Find("Pan").AddComponent<PastaDrag>();
        GameObject.Find("Pan").AddComponent<ScaleBtnEffect>();
    }
    /// <summary>
    /// Nothing in this class calls this; the pan tips to an absolute −86.9° before PMove2.
    /// </summary>
    public void PRotate()
    {        
        iTween.RotateTo(GameObject.Find("Pan"), iTween.Hash("z", -86.9f, "time", 1f, "easetype", iTween.EaseType.linear,
           "oncomplete", "PMove2", "oncompletetarget", gameObject));
    }
    void PMove2()
    {
        // "isLocal" makes the target relative to PastaL's parent, which is the pan after
        // plateCome, so the pasta shifts within the tipped pan.
        iTween.MoveTo(GameObject.Find("PastaL"), iTween.Hash("x", 0.84f, "y", 1.25f, "time", 1f, "isLocal", true, "easetype", iTween.EaseType.linear,
           "oncomplete", "BoiledPasta", "oncompletetarget", gameObject));
    }
    /// <summary>
    /// Swaps PastaL for PastaL2 by alpha rather than moving one sprite, so both stay in the scene.
    /// </summary>
    void BoiledPasta()
    {
        GameObject.Find("PastaL").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("PastaL2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        // Raises the pan's sorting order to 6 so it draws above sprites with lower orders as it
        // leaves.
        GameObject.Find("Pan").GetComponent<tk2dSprite>().SortingOrder = 6;
        
        iTween.RotateTo(GameObject.Find("Pan"), iTween.Hash("z", 0f, "time", .7f, "easetype", iTween.EaseType.linear,
           "oncomplete", "", "oncompletetarget", gameObject));
        // The 1 s delay lets the 0.7 s turn back finish first; the pan then leaves on x only and
        // CookingStart runs at about 2 s.
        iTween.MoveTo(GameObject.Find("Pan"), iTween.Hash("x", 8.2f, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.linear,
            "oncomplete", "CookingStart", "oncompletetarget", gameObject));
        GameObject.Find("task1").GetComponent<AudioSource>().Play();
        GameObject.Find("task").GetComponent<AudioSource>().Play();
        GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
    }
    /// <summary>
    /// Starts the second half of the scene: it switches on BG2, plays the background animation and
    /// reveals the lighter and all ingredient sprites, then brings the frying pan in after 3 s.
    /// </summary>
    void CookingStart()
    {
		BG2.SetActive(true);
        GameObject.Find("task").GetComponent<AudioSource>().Play();
        // The Animator is enabled before Play, since Play on a disabled Animator does not run the
        // "bganim" state.
        GameObject.Find("blackbg").GetComponent<Animator>().enabled = true;
        GameObject.Find("blackbg").GetComponent<Animator>().Play("bganim");
        GameObject.Find("Lighter").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);        
        
        // Bounds are one past the last name: in1–in16 (16 ingredients), then B1–B5 and BL1–BL5 (5
        // each); the 16 ingredients are later split by bowl as B5 with in13–16, B1 with in1–4, B2
        // with in5–7, B3 with in8–9 and B4 with in10–12.
        for (int i = 1; i < 17; i++)
        {
            GameObject.Find("in" + i).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }
        for (int i = 1; i < 6; i++)
        {
            GameObject.Find("B" + i).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }
        for (int i = 1; i < 6; i++)
        {
            GameObject.Find("BL" + i).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }
        // Uses Invoke's integer overload value of 3 s, a pause before the frying pan appears.
        Invoke("FryPanCome", 3);
    }
    void FryPanCome()
    {
        iTween.MoveTo(GameObject.Find("FryPan"), iTween.Hash("x", 3.02f, "y", 0.748f, "time", 1f, "easetype", iTween.EaseType.linear,
           "oncomplete", "AddDragFry1", "oncompletetarget", gameObject));
    }
    /// <summary>
    /// The frying pan gets ButtonEffect here, while the other draggable containers mostly get
    /// ScaleBtnEffect.
    /// </summary>
    void AddDragFry1()
    {
        GameObject.Find("FryPan").AddComponent<PastaDrag>();
        GameObject.Find("FryPan").AddComponent<ButtonEffect>();
    }
    /// <summary>
    /// Nothing in this class calls this; the oil bottle arrives over 1 s before becoming draggable.
    /// </summary>
    public void OilCome()
    {
        iTween.MoveTo(GameObject.Find("Oil"), iTween.Hash("x", 3.88f, "y", 0.55f, "time", 1f, "easetype", iTween.EaseType.linear,
            "oncomplete", "AddDragOil", "oncompletetarget", gameObject));
    }
    void AddDragOil()
    {
        GameObject.Find("Oil").AddComponent<PastaDrag>();
        GameObject.Find("Oil").AddComponent<ScaleBtnEffect>();
    }
    public void OilRotate()
    {
        iTween.RotateTo(GameObject.Find("Oil"), iTween.Hash("z", 60f, "time", 1f, "easetype", iTween.EaseType.linear,
            "oncomplete", "OilStart", "oncompletetarget", gameObject));
    }
    /// <summary>
    /// Timeline from this call: the oil level grows from 1 s to 3 s, OilBack stops the stream at
    /// 1.8 s, the bottle turns back from 2.8 s to 3.8 s and OilOut follows, so the level keeps
    /// rising after the stream stops.
    /// </summary>
    void OilStart()
    {
        GameObject.Find("OilParticle").GetComponent<ParticleSystem>().Play();
        GameObject.Find("PouringSound").GetComponent<AudioSource>().Play();
        iTween.ScaleTo(GameObject.Find("OilL"), iTween.Hash("x", 1f, "y", 1f, "time",2f, "delay",1f, "easetype", iTween.EaseType.linear,
            "oncomplete", "", "oncompletetarget", gameObject));
        Invoke("OilBack", 1.8f);
    }
    /// <summary>
    /// The rotation's 1 s delay holds the bottle tilted briefly after the stream ends.
    /// </summary>
    void OilBack()
    {
        GameObject.Find("OilParticle").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("PouringSound").GetComponent<AudioSource>().Stop();
        iTween.RotateTo(GameObject.Find("Oil"), iTween.Hash("z", 0f, "time", 1f, "delay", 1f,"easetype", iTween.EaseType.linear,
            "oncomplete", "OilOut", "oncompletetarget", gameObject));
    }
    /// <summary>
    /// The bottle waits 0.3 s, then leaves on x only toward 6.2.
    /// </summary>
    void OilOut()
    {        
        iTween.MoveTo(GameObject.Find("Oil"), iTween.Hash("x", 6.2f, "time", 1f, "delay", 0.3f, "easetype", iTween.EaseType.linear,
           "oncomplete", "AddDragOnIngre", "oncompletetarget", gameObject));
        // PastaL2 is parented to the plate here so PMove3 can move it in the plate's local space.
        GameObject.Find("PastaL2").transform.parent = GameObject.Find("plate").transform;

        GameObject.Find("task3").GetComponent<AudioSource>().Play();
        GameObject.Find("task").GetComponent<AudioSource>().Play();
        GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
    }
    /// <summary>
    /// Makes bowl B5 draggable and reveals Arrow2; the ingredient bowls are used in the order B5,
    /// B1, B2, B3, B4.
    /// </summary>
    void AddDragOnIngre()
    {
        GameObject.Find("B5").AddComponent<PastaDrag>();
        GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
    }
    /// <summary>
    /// Pattern repeated by M2–M5Rotate: the bowl tilts over 1 s, and its ingredients wait 1.5 s so
    /// they move only after the tilt. Their targets are local to their parents, and all share
    /// timing, so the last move alone names ColorOfM and fires at 2.5 s.
    /// </summary>
    public void MRotate()
    {
        iTween.RotateTo(GameObject.Find("B5"), iTween.Hash("z", -120.5f, "time", 1f, "easetype", iTween.EaseType.linear,
          "oncomplete", "", "oncompletetarget", gameObject));

        iTween.MoveTo(GameObject.Find("in13"), iTween.Hash("x", 0.49f, "y", 1.33f, "time", 1f, "delay",1.5f, "isLocal", true, "easetype", iTween.EaseType.linear,
         "oncomplete", "", "oncompletetarget", gameObject));
        iTween.MoveTo(GameObject.Find("in14"), iTween.Hash("x", 0.88f, "y", 1.14f, "time", 1f, "delay", 1.5f, "isLocal", true, "easetype", iTween.EaseType.linear,
        "oncomplete", "", "oncompletetarget", gameObject));
        iTween.MoveTo(GameObject.Find("in15"), iTween.Hash("x", 0.77f, "y",0.87f, "time", 1f, "delay", 1.5f, "isLocal", true, "easetype", iTween.EaseType.linear,
        "oncomplete", "", "oncompletetarget", gameObject));
        iTween.MoveTo(GameObject.Find("in16"), iTween.Hash("x", 1.31f, "y", 1.28f, "time", 1f, "delay", 1.5f, "isLocal", true, "easetype", iTween.EaseType.linear,
          "oncomplete", "ColorOfM", "oncompletetarget", gameObject));
        
    }
    /// <summary>
    /// Hides the four moved sprites and shows their "a" counterparts, then returns the bowl 1.5 s
    /// later.
    /// </summary>
    void ColorOfM()
    {
        GameObject.Find("in13").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("in14").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("in15").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("in16").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("in16a").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("in15a").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("in14a").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("in13a").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        Invoke("MBackRotate", 1.5f);
    }
    /// <summary>
    /// The bowl turns upright at 0–1 s and leaves at 1–2 s toward +6.2, while B1–B4 later leave
    /// toward −6.2.
    /// </summary>
    public void MBackRotate()
    {
        iTween.RotateTo(GameObject.Find("B5"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear,
          "oncomplete", "", "oncompletetarget", gameObject));
        iTween.MoveTo(GameObject.Find("B5"), iTween.Hash("x", 6.2f, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.linear,
          "oncomplete", "PastaPut", "oncompletetarget", gameObject));

        GameObject.Find("task2").GetComponent<AudioSource>().Play();
        GameObject.Find("task").GetComponent<AudioSource>().Play();
        GameObject.Find("Particle2").GetComponent<ParticleSystem>().Play();
    }
    /// <summary>
    /// Makes the plate draggable and reveals Arrow3.
    /// </summary>
    void PastaPut()
    {
        GameObject.Find("plate").AddComponent<PastaDrag>();
        GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
    }
    /// <summary>
    /// Nothing in this class calls this; the plate tips to −29.45° before PMove3 runs.
    /// </summary>
    public void plateRotate()
    {
        iTween.RotateTo(GameObject.Find("plate"), iTween.Hash("z", -29.45f, "time", 1f, "easetype", iTween.EaseType.linear,
          "oncomplete", "PMove3", "oncompletetarget", gameObject));
    }
    public void PMove3()
    {
        // Local to the plate, the parent set in OilOut, so the offset follows the plate's tilt.
        iTween.MoveTo(GameObject.Find("PastaL2"), iTween.Hash("x", 1.89f, "y", 0.1f, "time", 1f, "isLocal",true, "easetype", iTween.EaseType.linear,
            "oncomplete", "PlateBack", "oncompletetarget", gameObject));

    }
    /// <summary>
    /// Swaps PastaL2 for PastaL3 by alpha, then turns the plate upright over 0.5 s while it slides
    /// away.
    /// </summary>
    void PlateBack()
    {
        GameObject.Find("PastaL2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("PastaL3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        iTween.RotateTo(GameObject.Find("plate"), iTween.Hash("z", 0f, "time", .5f, "easetype", iTween.EaseType.linear,
          "oncomplete", "", "oncompletetarget", gameObject));
        // With "isLocal" the target x of 6.3 is measured in the plate's parent space; the move
        // starts at once, alongside the 0.5 s rotation.
        iTween.MoveTo(GameObject.Find("plate"), iTween.Hash("x", 6.3f, "time", 1f, "isLocal",true, "easetype", iTween.EaseType.linear,
           "oncomplete", "AddDragOnIngre2", "oncompletetarget", gameObject));
        GameObject.Find("task3").GetComponent<AudioSource>().Play();
        GameObject.Find("task").GetComponent<AudioSource>().Play();
        GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
    }
    /// <summary>
    /// Makes B1 draggable and reveals Arrow4, pausing until M2Rotate is called.
    /// </summary>
    void AddDragOnIngre2()
    {
        GameObject.Find("B1").AddComponent<PastaDrag>();
        GameObject.Find("Arrow4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
    }
    /// <summary>
    /// Same tilt-then-pour sequence as MRotate with a −113.5° tilt, moving in1–in4; in4's move
    /// triggers ColorOfM2.
    /// </summary>
    public void M2Rotate()
    {
        iTween.RotateTo(GameObject.Find("B1"), iTween.Hash("z", -113.5f, "time", 1f, "easetype", iTween.EaseType.linear,
         "oncomplete", "", "oncompletetarget", gameObject));

        iTween.MoveTo(GameObject.Find("in1"), iTween.Hash("x", 1.25f, "y", 1.32f, "time", 1f, "delay", 1.5f, "isLocal", true, "easetype", iTween.EaseType.linear,
         "oncomplete", "", "oncompletetarget", gameObject));
        iTween.MoveTo(GameObject.Find("in2"), iTween.Hash("x", 1.13f, "y", 1.52f, "time", 1f, "delay", 1.5f, "isLocal", true, "easetype", iTween.EaseType.linear,
        "oncomplete", "", "oncompletetarget", gameObject));
        iTween.MoveTo(GameObject.Find("in3"), iTween.Hash("x", 0.94f, "y", 1.31f, "time", 1f, "delay", 1.5f, "isLocal", true, "easetype", iTween.EaseType.linear,
        "oncomplete", "", "oncompletetarget", gameObject));
        iTween.MoveTo(GameObject.Find("in4"), iTween.Hash("x", 0.94f, "y", 1.39f, "time", 1f, "delay", 1.5f, "isLocal", true, "easetype", iTween.EaseType.linear,
          "oncomplete", "ColorOfM2", "oncompletetarget", gameObject));        

    }
    void ColorOfM2()
    {
        GameObject.Find("in1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("in2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("in3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("in4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("in1a").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("in2a").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("in3a").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("in4a").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        Invoke("M2BackRotate", 1.5f);
    }
    /// <summary>
    /// B1 leaves toward −6.2 after its 1 s turn upright, then AddDragOnIngre3 readies B2.
    /// </summary>
    public void M2BackRotate()
    {
        iTween.RotateTo(GameObject.Find("B1"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear,
          "oncomplete", "", "oncompletetarget", gameObject));
        
        iTween.MoveTo(GameObject.Find("B1"), iTween.Hash("x", -6.2f, "time", 1f, "delay",1f, "easetype", iTween.EaseType.linear,
          "oncomplete", "AddDragOnIngre3", "oncompletetarget", gameObject)); 
        GameObject.Find("task4").GetComponent<AudioSource>().Play();
        GameObject.Find("task").GetComponent<AudioSource>().Play();
        GameObject.Find("Particle4").GetComponent<ParticleSystem>().Play();
    }
    void AddDragOnIngre3()
    {
        GameObject.Find("B2").AddComponent<PastaDrag>();
        GameObject.Find("Arrow5").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
    }
    /// <summary>
    /// Moves in5–in7; only in7's tween leads to ColorOfM3.
    /// </summary>
    public void M3Rotate()
    {
        iTween.RotateTo(GameObject.Find("B2"), iTween.Hash("z", -113.5f, "time", 1f, "easetype", iTween.EaseType.linear,
         "oncomplete", "", "oncompletetarget", gameObject));

        iTween.MoveTo(GameObject.Find("in5"), iTween.Hash("x", 0.67f, "y", 1.36f, "time", 1f, "delay", 1.5f, "isLocal", true, "easetype", iTween.EaseType.linear,
         "oncomplete", "", "oncompletetarget", gameObject));
        iTween.MoveTo(GameObject.Find("in6"), iTween.Hash("x", 0.73f, "y", 1.37f, "time", 1f, "delay", 1.5f, "isLocal", true, "easetype", iTween.EaseType.linear,
        "oncomplete", "", "oncompletetarget", gameObject));
        iTween.MoveTo(GameObject.Find("in7"), iTween.Hash("x", 0.51f, "y", 1.66f, "time", 1f, "delay", 1.5f, "isLocal", true, "easetype", iTween.EaseType.linear,
          "oncomplete", "ColorOfM3", "oncompletetarget", gameObject));


    }
    void ColorOfM3()
    {
        GameObject.Find("in5").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("in6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("in7").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("in5a").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("in6a").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("in7a").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        Invoke("M3BackRotate", 1.5f);
    }
    public void M3BackRotate()
    {
        iTween.RotateTo(GameObject.Find("B2"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear,
          "oncomplete", "", "oncompletetarget", gameObject));
        iTween.MoveTo(GameObject.Find("B2"), iTween.Hash("x", -6.2f, "time", 1f, "delay",1f, "easetype", iTween.EaseType.linear,
          "oncomplete", "AddDragOnIngre4", "oncompletetarget", gameObject));
        GameObject.Find("task4").GetComponent<AudioSource>().Play();
        GameObject.Find("task").GetComponent<AudioSource>().Play();
        GameObject.Find("Particle4").GetComponent<ParticleSystem>().Play();
    }
    void AddDragOnIngre4()
    {
        GameObject.Find("B3").AddComponent<PastaDrag>();
        GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
    }
    /// <summary>
    /// Moves in8 and in9; in9's tween leads to ColorOfM4.
    /// </summary>
    public void M4Rotate()
    {
        iTween.RotateTo(GameObject.Find("B3"), iTween.Hash("z", -113.5f, "time", 1f, "easetype", iTween.EaseType.linear,
           "oncomplete", "", "oncompletetarget", gameObject));

        iTween.MoveTo(GameObject.Find("in8"), iTween.Hash("x", 0.68f, "y", 1.01f, "time", 1f, "delay",1.5f, "isLocal", true, "easetype", iTween.EaseType.linear,
         "oncomplete", "", "oncompletetarget", gameObject));
        iTween.MoveTo(GameObject.Find("in9"), iTween.Hash("x", 0.38f, "y", 1.01f, "time", 1f, "delay", 1.5f, "isLocal", true, "easetype", iTween.EaseType.linear,
        "oncomplete", "ColorOfM4", "oncompletetarget", gameObject));        

    }
    void ColorOfM4()
    {
        GameObject.Find("in8").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("in9").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("in8a").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("in9a").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        Invoke("M4BackRotate", 1.5f);
    }
    public void M4BackRotate()
    {
        iTween.RotateTo(GameObject.Find("B3"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear,
          "oncomplete", "", "oncompletetarget", gameObject));
        iTween.MoveTo(GameObject.Find("B3"), iTween.Hash("x", -6.2f, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.linear,
          "oncomplete", "AddDragOnIngre5", "oncompletetarget", gameObject));

        GameObject.Find("task2").GetComponent<AudioSource>().Play();
        GameObject.Find("task").GetComponent<AudioSource>().Play();
        GameObject.Find("Particle2").GetComponent<ParticleSystem>().Play();
        // Plays Particle1 as well as Particle2, the only stage end so far with two bursts;
        // M5BackRotate repeats this pair.
        GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
    }
    void AddDragOnIngre5()
    {
        GameObject.Find("B4").AddComponent<PastaDrag>();
        GameObject.Find("Arrow7").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
    }
    /// <summary>
    /// The last ingredient bowl, moving in10–in12; in12's tween leads to ColorOfM5.
    /// </summary>
    public void M5Rotate()
    {
        iTween.RotateTo(GameObject.Find("B4"), iTween.Hash("z", -113.5f, "time", 1f, "easetype", iTween.EaseType.linear,
           "oncomplete", "", "oncompletetarget", gameObject));

        iTween.MoveTo(GameObject.Find("in10"), iTween.Hash("x", 1.22f, "y", 1.29f, "time", 1f, "delay", 1.5f, "isLocal", true, "easetype", iTween.EaseType.linear,
         "oncomplete", "", "oncompletetarget", gameObject));
        iTween.MoveTo(GameObject.Find("in11"), iTween.Hash("x", 1.46f, "y", 1.44f, "time", 1f, "delay", 1.5f, "isLocal", true, "easetype", iTween.EaseType.linear,
        "oncomplete", "", "oncompletetarget", gameObject));
        iTween.MoveTo(GameObject.Find("in12"), iTween.Hash("x", 1.1f, "y", 1.49f, "time", 1f, "delay", 1.5f, "isLocal", true, "easetype", iTween.EaseType.linear,
          "oncomplete", "ColorOfM5", "oncompletetarget", gameObject));
    }
    void ColorOfM5()
    {
        GameObject.Find("in11").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("in10").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("in12").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("in10a").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("in11a").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("in12a").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        Invoke("M5BackRotate", 1.5f);
    }
    public void M5BackRotate()
    {
        iTween.RotateTo(GameObject.Find("B4"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear,
          "oncomplete", "", "oncompletetarget", gameObject));
        // B4's exit leads to the ketchup stage instead of another bowl.
        iTween.MoveTo(GameObject.Find("B4"), iTween.Hash("x", -6.2f, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.linear,
          "oncomplete", "KatupCome", "oncompletetarget", gameObject));
        GameObject.Find("task3").GetComponent<AudioSource>().Play();
        GameObject.Find("task").GetComponent<AudioSource>().Play();
        GameObject.Find("Particle2").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
    }
    /// <summary>
    /// The ketchup bottle arrives over 1 s and is then made draggable with a scale effect.
    /// </summary>
    void KatupCome()
    {
        iTween.MoveTo(GameObject.Find("Katchup"), iTween.Hash("x", 3.19f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear,
           "oncomplete", "AddDragOnIngre6", "oncompletetarget", gameObject));
    }
    void AddDragOnIngre6()
    {
        GameObject.Find("Katchup").AddComponent<PastaDrag>();
        GameObject.Find("Katchup").AddComponent<ScaleBtnEffect>();
        
    }
    /// <summary>
    /// Nothing in this class calls this; the bottle tips to 110° before the stream starts.
    /// </summary>
    public void KRotate()
    {
        iTween.RotateTo(GameObject.Find("Katchup"), iTween.Hash("z", 110f, "time", 1f, "easetype", iTween.EaseType.linear,
            "oncomplete", "StartKatchup", "oncompletetarget", gameObject));
    }
    /// <summary>
    /// The stream runs for 2 s before KRotateBack stops it.
    /// </summary>
    void StartKatchup()
    {
        GameObject.Find("Kp").GetComponent<ParticleSystem>().Play();
        Invoke("KRotateBack", 2f);
    }
    /// <summary>
    /// Reveals the ketchup layer and stops the stream; the bottle waits 1.5 s, turns upright in 0.5
    /// s, and starts leaving at exactly 2 s, as the turn ends.
    /// </summary>
    void KRotateBack()
    {
        GameObject.Find("KatcupL").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("Kp").GetComponent<ParticleSystem>().Stop();
        iTween.RotateTo(GameObject.Find("Katchup"), iTween.Hash("z", 0f, "time", .5f, "delay", 1.5f, "easetype", iTween.EaseType.linear,
            "oncomplete", "", "oncompletetarget", gameObject));
        iTween.MoveTo(GameObject.Find("Katchup"), iTween.Hash("x", -6.3f, "time", 1f, "delay", 2f, "easetype", iTween.EaseType.linear,
           "oncomplete", "SpoonCome", "oncompletetarget", gameObject));

        GameObject.Find("task4").GetComponent<AudioSource>().Play();
        GameObject.Find("task").GetComponent<AudioSource>().Play();
        GameObject.Find("Particle4").GetComponent<ParticleSystem>().Play();
    }

    /// <summary>
    /// The spoon arrives over 1 s after the ketchup bottle has gone.
    /// </summary>
    void SpoonCome()
    {
        iTween.MoveTo(GameObject.Find("Spoon"), iTween.Hash("x", -1.4f, "y", 0.22f, "time", 1f, "easetype", iTween.EaseType.linear,
            "oncomplete", "AddDragSpoon", "oncompletetarget", gameObject));
    }
    /// <summary>
    /// Uses SpoonDrag instead of PastaDrag, the only object in the scene with that component.
    /// </summary>
    void AddDragSpoon()
    {
        GameObject.Find("Spoon").AddComponent<SpoonDrag>();
    }
    /// <summary>
    /// Nothing in this class calls this. AnimationP is parented to the frying pan first so it moves
    /// with the pan's later tilt; the spoon leaves while the final plate arrives over 1.4 s.
    /// </summary>
    public void SpoonOut()
    {
        GameObject.Find("AnimationP").transform.parent = GameObject.Find("FryPan").transform;
        iTween.MoveTo(GameObject.Find("Spoon"), iTween.Hash("x", -6.2f, "time", 1f, "easetype", iTween.EaseType.linear,
           "oncomplete", "", "oncompletetarget", gameObject));
        iTween.MoveTo(GameObject.Find("Fplate"), iTween.Hash("x", 2.41f, "y", -1.7f, "time", 1.4f, "easetype", iTween.EaseType.linear,
          "oncomplete", "AddDragLast", "oncompletetarget", gameObject));

        GameObject.Find("task3").GetComponent<AudioSource>().Play();
        GameObject.Find("task").GetComponent<AudioSource>().Play();
        GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
    }

    /// <summary>
    /// Uses ItemsThrowDrag for the frying pan's last drag; the pan already carries PastaDrag and
    /// ButtonEffect from AddDragFry1.
    /// </summary>
    void AddDragLast()
    {        
        GameObject.Find("FryPan").AddComponent<ItemsThrowDrag>();
        GameObject.Find("FryPan").AddComponent<ScaleBtnEffect>();
    }

    /// <summary>
    /// The pan tips over 0.5 s; AnimationP waits 1.5 s, then moves to a world-space point over 1 s,
    /// reaching LastOn at 2.5 s.
    /// </summary>
    public void LastRotate()
    {
        iTween.RotateTo(GameObject.Find("FryPan"), iTween.Hash("z", -34.77f, "time", .5f, "easetype", iTween.EaseType.linear,
            "oncomplete", "", "oncompletetarget", gameObject));
        iTween.MoveTo(GameObject.Find("AnimationP"), iTween.Hash("x", 2.08f, "y", -0.47f, "time", 1f, "delay", 1.5f, "easetype", iTween.EaseType.linear,
            "oncomplete", "LastOn", "oncompletetarget", gameObject));
    }
    /// <summary>
    /// Swaps AnimationP for AnimationP2 by alpha, then waits 1 s before returning the pan.
    /// </summary>
    void LastOn()
    {
        GameObject.Find("task3").GetComponent<AudioSource>().Play();
        GameObject.Find("task").GetComponent<AudioSource>().Play();
        GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();

        GameObject.Find("AnimationP").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("AnimationP2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        Invoke("RotateBackF", 1f);
    }
    /// <summary>
    /// The pan turns upright over 0.5 s, then after a 1.5 s delay leaves toward x −8, and NextCome
    /// runs at about 2.5 s.
    /// </summary>
    void RotateBackF()
    {
        iTween.RotateTo(GameObject.Find("FryPan"), iTween.Hash("z", 0f, "time", .5f, "easetype", iTween.EaseType.linear,
            "oncomplete", "", "oncompletetarget", gameObject));

        iTween.MoveTo(GameObject.Find("FryPan"), iTween.Hash("x", -8f, "time", 1f, "delay", 1.5f, "easetype", iTween.EaseType.linear,
            "oncomplete", "NextCome", "oncompletetarget", gameObject));
    }
    /// <summary>
    /// The Next object glides to its place over 5 s; no follow-up is named.
    /// </summary>
    public void NextCome()
    {
		iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 3.5f, "y", -2.33f, "time", 5f, "easetype", iTween.EaseType.linear,
		                                                   "oncomplete", "", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Loads the scene at build index 9 through the older Application.LoadLevel API.
    /// </summary>
    void clickNext()
    {
        Application.LoadLevel(9);
    }
    /// <summary>
    /// Reapplies LandscapeLeft every frame, so any orientation change made elsewhere while this
    /// scene runs is overridden on the next frame.
    /// </summary>
    void Update () {
        Screen.orientation = ScreenOrientation.LandscapeLeft;
    }
}
