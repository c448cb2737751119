/*
 * Keeps the cargo crates the player carries in a HUD grid of slot objects, and sells them off one
 * at a time. FlightStart builds a pool of maxCargo slots, all waiting in an empty-slot queue.
 * Adding a crate takes a slot from that queue. When the queue is empty, the crate instead replaces
 * the lowest-priority held crate that ranks below it. Every add moves the slot into the filled
 * list and lays the whole list out again in a two-column grid. startSelling arms a countdown that
 * Update uses to sell the first filled slot every sellDelay seconds. The static helpers go through
 * `instance`, which is set in Start.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CargoHolder : MonoBehaviour
{
    public float sellDelay = 0.5f;

    public static CargoHolder instance;

    public GameObject sampleCrate1;
    public GameObject sampleCrate2;
    public GameObject sampleCrate3;

    List<CargoInventorySlot> filledSlots;
    Queue<CargoInventorySlot> emptySlots;

	// Use this for initialization
	void Start ()
    {
        instance = this;
        filledSlots = new List<CargoInventorySlot>();
        emptySlots = new Queue<CargoInventorySlot>();

        // Only the y and z of the local position are multiplied by the scale ratio; layout applies
        // the ratio to the x of the grid origin separately.
        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y * GUISizer.getScaleRatio(), transform.localPosition.z * GUISizer.getScaleRatio());
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Each filled slot eases its crate toward the slot's origin every frame.
        for (int i = 0; i < filledSlots.Count; i++)
        {
            filledSlots[i].updatePosition();
        }

        // startSelling sets the timer to zero, so the first crate sells on the next frame and each
        // later one after sellDelay. For example, three crates with the default 0.5 sell at about
        // 0, 0.5 and 1.0 seconds.
        if (cargoToSell > 0)
        {
            timeToSell -= Time.deltaTime;

            if (timeToSell <= 0)
            {
                sell();
            }
        }
	}

    /// <summary>
    /// Returns true when the crate was stored, either in a free slot or by evicting a weaker crate,
    /// and false when the hold is full and nothing ranks lower.
    /// </summary>
    public bool addCargo(CargoCrate crate)
    {
        bool success = false;

        if (emptySlots.Count > 0)
        {
            CargoInventorySlot slot = emptySlots.Dequeue();
            addCargoToSlot(crate, slot);

            success = true;
        }
        else
        {
            success = replaceCargo(crate);
        }

        return success;
    }

    /// <summary>
    /// `priority` drops to each lower value it finds, so the final `weakest` is the minimum. For a
    /// new crate of priority 5 over held priorities 3, 1 and 4, index 0 is picked, then index 1,
    /// and 4 is not below 1, so slot 1 is replaced. A held crate of equal priority is never
    /// replaced, and among equal minima the first one wins.
    /// </summary>
    private bool replaceCargo(CargoCrate crate)
    {
        bool success = false;
        int weakest = -1;
        
        int priority = crate.priority;

        for (int i = 0; i < filledSlots.Count; i++)
        {
            if (filledSlots[i].getCrate().priority < priority)
            {
                weakest = i;
                priority = filledSlots[i].getCrate().priority;
            }
        }

        if (weakest >= 0)
        {
            CargoInventorySlot replacementSlot = filledSlots[weakest];
            // The slot leaves the list and its old crate is destroyed before reuse. addCargoToSlot
            // appends the slot again, so the replaced slot moves to the last grid position.
            filledSlots.Remove(replacementSlot);
            replacementSlot.emptySlot();

            addCargoToSlot(crate, replacementSlot);

            success = true;
        }
        else
        {
            WarningText.showMessage(Loc.t("hud_cargo_full"));
        }

        return success;
    }

    /// <summary>
    /// The slot is appended before layout runs, so the new slot already has its grid position when
    /// the crate is parented to it.
    /// </summary>
    private void addCargoToSlot(CargoCrate crate, CargoInventorySlot slot)
    {
        filledSlots.Add(slot);
        layout();
        slot.setCrate(crate);

        GameAudio.playEffect(crate.pickupSound);
    }

    /// <summary>
    /// sampleCrate1 marks the top-left cell, sampleCrate2 gives the step to the next column, and
    /// sampleCrate3 gives the step to the next row.
    /// </summary>
    private void layout()
    {
        float amount = filledSlots.Count;

        Vector3 leftTop = sampleCrate1.transform.localPosition;
        Vector3 toBottom = sampleCrate3.transform.localPosition - leftTop;
        Vector3 toRight = sampleCrate2.transform.localPosition - leftTop;

        // This moves the origin's x by (1 - fractionOf4x3) times its own x. When the fraction is
        // 1, the origin does not move.
        Vector3 asRatio = (1f - UIUtils.fractionOf4x3()) * leftTop.x * Vector3.right;
        leftTop += asRatio;

        // Lefty mode mirrors the grid across x = 0 by negating the x of the origin and of both
        // step vectors.
        if (GlobalState.leftyMode)
        {
            leftTop = new Vector3(-leftTop.x, leftTop.y, leftTop.z);
            toBottom = new Vector3(-toBottom.x, toBottom.y, toBottom.z);
            toRight = new Vector3(-toRight.x, toRight.y, toRight.z);
        }

        // Only the origin's x is scaled; the row and column steps keep their sampled size.
        leftTop = new Vector3(leftTop.x * GUISizer.getScaleRatio(), leftTop.y, leftTop.z);

        for (int i = 0; i < amount; i++)
        {
            // Index i goes to column i % 2 and row i / 2. For example, i = 3 lands in column 1,
            // row 1, which is leftTop + toBottom + toRight.
            int column = i % 2;
            int row = i / 2;

            Vector3 position = leftTop + (row * toBottom) + (column * toRight);

            CargoInventorySlot slot = filledSlots[i];
            
            slot.transform.localPosition = position;
            slot.transform.localRotation = sampleCrate1.transform.localRotation;
        }
    }

    public static int getAmount()
    {
        return instance.filledSlots.Count;
    }

    /// <summary>
    /// cargoToSell counts the crates left in the current selling run, and timeToSell is the
    /// countdown to the next sale.
    /// </summary>
    int cargoToSell = 0;
    float timeToSell;

    public static bool add(CargoCrate cargo)
    {
        return instance.addCargo(cargo);
    }

    /// <summary>
    /// Takes the most recently filled slot from the end of the list and returns it to the empty
    /// queue. Returns null when nothing is held.
    /// </summary>
    public static CargoCrate remove()
    {
        if (instance.filledSlots.Count == 0)
        {
            return null;
        }

        CargoInventorySlot slot = instance.filledSlots[instance.filledSlots.Count - 1];
        instance.filledSlots.Remove(slot);
        instance.emptySlots.Enqueue(slot);

        return slot.getCrate();
    }

    public static void deliverAll()
    {
        instance.startSelling();
    }

    public CargoInventorySlot inventorySlot;

    /// <summary>
    /// Replaces both collections with new ones and instantiates maxCargo slots from the
    /// inventorySlot prefab as children, so this must run before any crate is added.
    /// </summary>
    void FlightStart()
    {
        filledSlots = new List<CargoInventorySlot>();
        emptySlots = new Queue<CargoInventorySlot>();
        for (int i = 0; i < GameState.maxCargo; i++)
        {
            CargoInventorySlot newSlot = Instantiate(inventorySlot) as CargoInventorySlot;
            newSlot.transform.parent = transform;
            
            newSlot.transform.localScale = Vector3.one;

            emptySlots.Enqueue(newSlot);
        }
    }

    /// <summary>
    /// The run covers only the crates held at the moment of the call.
    /// </summary>
    public void startSelling()
    {
        timeToSell = 0;
        cargoToSell = filledSlots.Count;
    }

    /// <summary>
    /// Always sells the first (oldest) filled slot. The sell effect, the reward and the value are
    /// all read from the crate before emptySlot destroys it.
    /// </summary>
    void sell()
    {
        CargoInventorySlot slot = filledSlots[0];
        CargoCrate crate = slot.getCrate();

        slot.doSell();

        crate.awardPlayer();
        int value = crate.getValue();

        GameAudio.playEffect(crate.sellSound);

        slot.emptySlot();
        filledSlots.Remove(slot);
        emptySlots.Enqueue(slot);

        cargoToSell--;
        timeToSell = sellDelay;

        // The deliver_cargo counter rises by one per crate sold.
        GameState.addToCounter(CounterJob.Type.deliver_cargo, 1);
    }
}
