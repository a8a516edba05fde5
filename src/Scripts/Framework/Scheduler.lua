-- Scheduler: functions run every frame or after a delay, in game time (KTimeData).
--   local id = Scheduler.EveryFrame(function(dt) ... end)   -- each frame, with the frame's delta time
--   local id = Scheduler.After(2, function() ... end)       -- once, 2 seconds from now
--   Scheduler.Cancel(id)
-- A function that raises an error is logged and not run again.
Scheduler = {}

local tasks = {}
local nextId = 0

local function add(task)
    nextId = nextId + 1
    tasks[nextId] = task
    return nextId
end

function Scheduler.EveryFrame(f)
    return add({ f = f })
end

function Scheduler.After(delay, f)
    return add({ f = f, at = KTimeData.Time + delay })
end

function Scheduler.Cancel(id)
    tasks[id] = nil
end

function Scheduler.Clear()
    tasks = {}
end

-- Called by KLuaManager once a frame, after KTimeData and KInputData are refreshed.
function __ScheduleUpdate()
    local now, dt = KTimeData.Time, KTimeData.DeltaTime
    local ids = {}
    for id in pairs(tasks) do
        ids[#ids + 1] = id
    end
    table.sort(ids)
    for _, id in ipairs(ids) do
        local task = tasks[id]
        if task and (task.at == nil or now >= task.at) then
            if task.at then
                tasks[id] = nil
            end
            local ok, err = pcall(task.f, dt)
            if not ok then
                print("Scheduler: " .. tostring(err))
                tasks[id] = nil
            end
        end
    end
end
