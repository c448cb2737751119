using System;
using System.Collections.Generic;
using UnityEngine;

public interface ITriggerable { void Trigger(); }
