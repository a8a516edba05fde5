-- InternalMain: the framework's start and exit, around the game's GameMain and GameExit.

-- Runs before Scripts/main loads: the engine's hooks become events.
function InternalGameMain()
    print("InternalGameMain")
    context.OnEscapePressed = function() EventDispatcher.Dispatch(GameEvent.EscapePressed) end
    context.OnGamePaused = function() EventDispatcher.Dispatch(GameEvent.GamePaused) end
    context.OnGameResumed = function() EventDispatcher.Dispatch(GameEvent.GameResumed) end
end

-- Runs at shutdown, before GameExit.
function InternalGameExit()
    print("InternalGameExit")
    Scheduler.Clear()
end
