using System;
using System.Collections.Generic;
using UnityEngine;

public enum NotificationTypes { }
