Date : ,2024-03-05 10:20:30
Step,Time,Mass,Pressure,Temperature,Flow,Beaker
filtration,0,0,2,20,0,1
filtration,10,5,2,20,0,1
filtration,20,9,2,20,0,1
filtration,30,12.5,2,20,0,1
filtration,40,15,2,20,0,1
drying,50,15.2,2,20,0,1
