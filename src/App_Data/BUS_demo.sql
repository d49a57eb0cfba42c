-- BUS_demo: the bus stops, bus routes, the stops of each route and the walking routes between stops,
-- with the stored procedures that the site calls. Batches are split by GO.
CREATE TABLE BusStop (BusStopID INT PRIMARY KEY, BusStopName NVARCHAR(100), CoorX FLOAT, CoorY FLOAT)
GO
CREATE TABLE BusRoute (BusRouteID INT PRIMARY KEY, BusRouteName NVARCHAR(100))
GO
CREATE TABLE BusRouteStop (BusRouteID INT, BusStopID INT, PRIMARY KEY (BusRouteID, BusStopID))
GO
CREATE TABLE WalkingRoute (BusStopID_Begin INT, BusStopID_End INT, Distance FLOAT, TimeTravel FLOAT)
GO
INSERT INTO BusStop (BusStopID, BusStopName, CoorX, CoorY) VALUES
    (1, 'Nguyen Thi Minh Khai', 10.77, 106.69),
    (2, 'Cong Truong Dan Chu', 10.773, 106.692),
    (3, 'Vo Thi Sau', 10.776, 106.694),
    (4, 'Cong Vien Le Van Tam', 10.79, 106.70),
    (5, 'Cach Mang Thang Tam', 10.77, 106.694),
    (6, 'Ba Thang Hai', 10.765, 106.68)
GO
INSERT INTO BusRoute (BusRouteID, BusRouteName) VALUES (1, 'Route 01'), (2, 'Route 02')
GO
INSERT INTO BusRouteStop (BusRouteID, BusStopID) VALUES (1, 1), (1, 2), (1, 3), (1, 4), (2, 5), (2, 6)
GO
CREATE PROCEDURE SP_VIEWLISTBUSSTOP
AS
    SELECT BusStopID, BusStopName, CoorX, CoorY FROM BusStop
GO
CREATE PROCEDURE SP_VIEWBUSSTOPINCIRCLE @CoorX FLOAT, @CoorY FLOAT, @Radius FLOAT
AS
    SELECT BusStopID, BusStopName, CoorX, CoorY FROM BusStop
    WHERE (CoorX - @CoorX) * (CoorX - @CoorX) + (CoorY - @CoorY) * (CoorY - @CoorY) <= @Radius * @Radius
GO
CREATE PROCEDURE SP_CHECKBUSSTOPINLINE @BusStopID_Begin INT, @BusStopID_End INT
AS
    SELECT CASE WHEN EXISTS (SELECT * FROM BusRouteStop b JOIN BusRouteStop e ON b.BusRouteID = e.BusRouteID
    WHERE b.BusStopID = @BusStopID_Begin AND e.BusStopID = @BusStopID_End AND b.BusStopID <> e.BusStopID) THEN 1 ELSE 0 END
GO
CREATE PROCEDURE SP_CREATEWALKINGROUTE @BusStopID_Begin INT, @BusStopID_End INT, @Distance FLOAT, @TimeTravel FLOAT
AS
    INSERT INTO WalkingRoute (BusStopID_Begin, BusStopID_End, Distance, TimeTravel)
    VALUES (@BusStopID_Begin, @BusStopID_End, @Distance, @TimeTravel)
GO
